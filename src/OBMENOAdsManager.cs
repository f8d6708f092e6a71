using UnityEngine;

/// <summary>
/// Made the first time it is asked for and kept across level loads. Interstitials go through
/// CBMessages; popup ads, more games and share through the ad service. Once ads are bought off,
/// no ad shows.
/// </summary>
public class OBMENOAdsManager : MonoBehaviour {

	private static OBMENOAdsManager instance;
	private CBMessages cbMessages;

	public static OBMENOAdsManager Instance {
		get {
			if (!instance)
				instance = new GameObject("OBMENOAdsManager").AddComponent<OBMENOAdsManager>();
			return instance;
		}
	}

	void Awake () {
		DontDestroyOnLoad(gameObject);
		cbMessages = gameObject.AddComponent<CBMessages>();
	}

	bool adsRemoved () {
		return PlayerPrefs.GetString(GameEnums.NoAdsDone) == "true";
	}

	public void ShowAd (GameState state) {
		if (!adsRemoved())
			cbMessages.showInterstitial();
	}

	public void ShowPopupAd (GameState state) {
		if (!adsRemoved())
			AdService.ShowPopupAd(state.ToString());
	}

	public void ShowMoreGames () {
		AdService.ShowMoreGames();
	}

	public void Share () {
		AdService.Share();
	}
}
