// Stand-in for the in-app billing plugin. No store here: every purchase answers not paid and a restore finds nothing.
using System;

public static class IAPPlugin
{
	public static bool BuyProduct(string productId)
	{
		Console.WriteLine("billing: " + productId + " not paid");
		return false;
	}

	public static void RestorePurchases() { Console.WriteLine("billing: restored nothing"); }
}
