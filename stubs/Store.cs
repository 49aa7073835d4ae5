// Stand-in for the app store's billing: it answers unpaid. Only a test's own call sets paid.
public static class Store
{
	public static bool paid;
	public static string lastAsked;

	/// <summary>Asks to buy the product and answers whether it was paid.</summary>
	public static bool fBuy(string productId)
	{
		lastAsked = productId;
		return paid;
	}
}
