// Stand-in for the ad network and the share service that OBMENOAdsManager hands on to: it logs
// each request and shows nothing.
using UnityEngine;

public static class AdService
{
	public static void ShowPopupAd (string placement) { Debug.Log("AdService: popup ad " + placement); }
	public static void ShowMoreGames () { Debug.Log("AdService: more games"); }
	public static void Share () { Debug.Log("AdService: share"); }
}
