// Stand-in for the Google in-app billing plugin. It answers unpaid: every purchase fails, reported
// through purchaseFailedEvent with an error and a code. Only a test's own call to
// answerPaidForTests makes a purchase succeed, reported through purchaseSucceededEvent.
using System;
using UnityEngine;

public static class GoogleIAB
{
	internal static bool paid;

	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<string> purchaseSucceededEvent;

	public static void answerPaidForTests () { paid = true; }

	internal static void Reset ()
	{
		paid = false;
		purchaseFailedEvent = null;
		purchaseSucceededEvent = null;
	}

	public static void purchaseProduct (string sku)
	{
		if (paid) {
			Debug.Log("GoogleIAB: purchased " + sku);
			if (purchaseSucceededEvent != null) purchaseSucceededEvent(sku);
		} else {
			Debug.Log("GoogleIAB: purchase of " + sku + " failed: not paid");
			if (purchaseFailedEvent != null) purchaseFailedEvent("not paid", 1);
		}
	}
}
