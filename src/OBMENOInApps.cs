using UnityEngine;

/// <summary>
/// Made the first time it is asked for and kept across level loads. Records each purchase that
/// the billing plugin reports.
/// </summary>
public class OBMENOInApps : MonoBehaviour {

	private static OBMENOInApps instance;
	// In the store's order: no ads; guns; levels and guns.
	public string[] allSkus = { "no_ads", "unlock_guns", "unlock_levels_guns" };

	public static OBMENOInApps Instance {
		get {
			if (!instance)
				instance = new GameObject("OBMENOInApps").AddComponent<OBMENOInApps>();
			return instance;
		}
	}

	void Awake () {
		DontDestroyOnLoad(gameObject);
		GoogleIAB.purchaseSucceededEvent += purchaseSucceededEvent;
	}

	private void purchaseSucceededEvent (string sku) {
		if (sku == allSkus[0])
			PlayerPrefs.SetString(GameEnums.NoAdsDone, "true");
		if (sku == allSkus[1] || sku == allSkus[2])
			PlayerPrefs.SetInt(GameEnums.unlockdGuns, 5);
		// Level 8 is the last.
		if (sku == allSkus[2])
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 8);
	}
}
