using UnityEngine;

/// <summary>
/// The PC side of Shop_Button: a click buys the item.
/// </summary>
public class Shop_ButtonEngine : MonoBehaviour {
	public ShopController SC;
	public void fSwitch(int item)
	{
		SC.fBuy(item);
	}
}
