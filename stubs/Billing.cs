// Stand-in for the Google Play in-app billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase).
// It answers unpaid: every purchase raises purchaseFailedEvent. Only a test may set paidByTest, and
// then a purchase raises purchaseSucceededEvent with a GooglePurchase for that SKU.
using System;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
}

public static class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;

	internal static void Answer (string sku, bool paid)
	{
		if (paid) {
			if (purchaseSucceededEvent != null) purchaseSucceededEvent (new GooglePurchase { productId = sku });
		} else if (purchaseFailedEvent != null) purchaseFailedEvent ("billing unavailable: " + sku + " not bought");
	}
}

public static class GoogleIAB
{
	public static bool paidByTest;

	public static void purchaseProduct (string sku)
	{
		Debug.Log ("billing: purchase requested for " + sku + (paidByTest ? ", paid" : ", refused"));
		GoogleIABManager.Answer (sku, paidByTest);
	}
}
