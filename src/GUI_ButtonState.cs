/*
 * Holds a button's image and one sprite per state, with no methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUI_ButtonState : MonoBehaviour {
	public Image buttonImage;
	public Sprite normal;
	public Sprite hover;
	public Sprite pressed;
	public Sprite disable;
}
