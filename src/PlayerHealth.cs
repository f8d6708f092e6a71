using UnityEngine;

public class PlayerHealth : MonoBehaviour {
	private float health;
	
	private GUITexture healthBar;
	private float fullWidth;
	
	// Use this for initialization
	void Start () {
		
		// Opening the upgrade page resets the saved health to 100.
		if (Application.loadedLevelName == "UpgradePage")
			{
			PlayerPrefs.SetFloat(GameEnums.playerHealth,100);
			}
		
		healthBar = gameObject.transform.FindChild("bar").GetComponent<GUITexture>();
		fullWidth = healthBar.pixelInset.width;
	}
	
	public void AdjustHealthBar ()
	{
			health = PlayerPrefs.GetFloat(GameEnums.playerHealth);
			// The full width, kept at Start, is multiplied by health/100. A bar 200 pixels wide at
			// health 50 becomes 100 pixels.
			healthBar.pixelInset = new Rect (healthBar.pixelInset.x, healthBar.pixelInset.y, fullWidth * health / 100, healthBar.pixelInset.height);
	}
	
}
