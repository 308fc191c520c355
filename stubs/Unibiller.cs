// Stand-in for the Unibill billing plug-in. Nothing is ever paid here: every purchase count is 0
// and a purchase that is started never completes. Only a test's own call may set a count.
using System;
using System.Collections.Generic;

public static class Unibiller
{
	static readonly Dictionary<string, int> counts = new Dictionary<string, int>();

	public static int GetPurchaseCount(string purchasableId) => counts.TryGetValue(purchasableId, out int count) ? count : 0;

	public static void initiatePurchase(string purchasableId) =>
		Console.WriteLine("[billing stand-in] purchase of " + purchasableId + " left unpaid");

	/// <summary>For tests only: the game and the start never call it.</summary>
	public static void SetPurchaseCountForTest(string purchasableId, int count) => counts[purchasableId] = count;
}
