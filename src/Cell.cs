using UnityEngine;

public class Cell : MonoBehaviour {
	public SpriteRenderer cell;
	public SpriteRenderer paintCell;
	public SpriteRenderer blink;
	/// <summary>
	/// Hides the paint and blink layers until the finish animation shows the picture.
	/// </summary>
	public void fFinish()
	{
		paintCell.enabled = false;
		blink.enabled = false;
	}
}
