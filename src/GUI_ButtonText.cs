/*
 * Recolours a UI text when the pointer enters or leaves its object, using the enter and exit
 * colours; no colour is applied before the first pointer event.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GUI_ButtonText : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text text;
    public Color enter;
    public Color exit;

	public void OnPointerEnter(PointerEventData eventData)
	{
		text.color = enter;
    }

	public void OnPointerExit(PointerEventData eventData)
	{
        text.color = exit;
    }
}
