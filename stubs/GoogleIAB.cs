// Stand-in for the Google Play billing plug-in (GoogleIAB): no store is reached, so every
// purchase answers unpaid and nothing is bought or unlocked.
using UnityEngine;

public static class GoogleIAB
{
	public static void purchaseProduct(string sku) { UnityHost.Print("purchase " + sku + ": not paid"); }
}
