/// <summary>
/// The shop's items in ShopController.fBuy's id order.
/// </summary>
public enum Item {
	hints_1, hints_5, hints_10, hints_25, hints_50,
	booster_10, booster_25, booster_50, booster_100,
	money_1, money_2, money_3, money_4, money_5, money_6,
	moneysale_1, moneysale_2, moneysale_3, hintsale_1, hintsale_2, boostersale_1,
	newbieoffer_1, set_1, set_2, set_3, set_4
}
