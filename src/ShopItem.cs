/*
 * Holds one shop entry's amount and price both as displayed text and as integers, and shows only
 * the type icons whose key matches the one given.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

// Структура предметов
public class ShopItem : MonoBehaviour
{
	public string id;
	public string className;
	public Text amount;
	public Text price;
	public ShopeItemType[] types;
	public int _amount;
	public int _price;

	public void fSetType(string key, string amount, string price)
	{
		this.amount.text = amount;
		this.price.text = price + string.Empty;
		// Convert.ToInt32 throws FormatException on non-numeric text; for example
		// fSetType("default", "5", "4750") gives _amount 5 and _price 4750.
		_amount = Convert.ToInt32(amount);
		_price = Convert.ToInt32(price);
		foreach (ShopeItemType i in types)
		{
			if (i.key == key) i.Object.SetActive(true);
			else i.Object.SetActive(false);
		}
	}

	/// <summary>
	/// This overload changes only the amount and keeps the previous price.
	/// </summary>
	public void fSetType(string key, string amount)
	{
		this.amount.text = amount;
		_amount = Convert.ToInt32(amount);
		foreach (ShopeItemType i in types)
		{
			if (i.key == key) i.Object.SetActive(true);
			else i.Object.SetActive(false);
		}
	}
}

/// <summary>
/// Serializable so the icon list can be filled in the Inspector.
/// </summary>
[System.Serializable]
public class ShopeItemType
{
	public GameObject Object;			// Объект иконки типа Акция или дефолт
	public string key;

}
