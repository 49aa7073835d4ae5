/*
 * Fades a shop button's CanvasGroup in and out: on desktop hovering shows or hides it and release
 * passes the item as an int to SBE, while on mobile release asks SBC to show only this button.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Shop_Button : MonoBehaviour, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
{
	public Image buttonImage;
	public Sprite normalImage;
	public Sprite hoveredImage;
	public Sprite disableImage;
	public Item item;
	public CanvasGroup CG;
	public Shop_ButtonEngine SBE;
	public Shop_ButtonController SBC;
	private float target;

	public void OnPointerUp(PointerEventData eventData)
	{
		if (!Status.isMobile) SBE.fSwitch((int)item);
		else SBC.fShow((int)item);
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		if (!Status.isMobile) fShow(true);	// Показать
		AudioManager.gate.fPlaySound(AudioKeys.items); // Звук нажатия
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		if (!Status.isMobile) fShow(false); // Скрыть
	}

	//==========================================
	public void fShow(bool show)
	{
		if (gameObject.activeInHierarchy)
		{
			// Возможность навести и нажать мышкой
			CG.interactable = show;
			CG.blocksRaycasts = show;
			target = show ? 1 : 0;
			// Enabling the component makes sure FixedUpdate runs to carry alpha toward target.
			enabled = true;
			buttonImage.sprite = show ? hoveredImage : normalImage;
			// When a disabled sprite is assigned it always replaces the normal or hovered one.
			if (disableImage != null) buttonImage.sprite = disableImage;

		}
		else
		{
			// Возможность навести и нажать мышкой
			CG.interactable = false;
			CG.blocksRaycasts = false;
			// An inactive object gets no fade: its alpha drops to 0 at once.
			CG.alpha = 0;
			target = 0;
			buttonImage.sprite = normalImage;
			if (disableImage != null) buttonImage.sprite = disableImage;
		}
	}

	void FixedUpdate()
	{
		// Alpha moves 3 units per second, so a full fade from 0 to 1 takes about a third of a
		// second, e.g. 0.06 per step at a 0.02 fixed step.
		if (CG.alpha != target) CG.alpha = Mathf.MoveTowards(CG.alpha, target, Time.fixedDeltaTime * FADE_SPEED);
	}

	const float FADE_SPEED = 3f;
}
