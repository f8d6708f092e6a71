using UnityEngine;

public class PlayerHealth : MonoBehaviour {
	private float health;
	
	private GUITexture healthBar;
	
	// Use this for initialization
	void Start () {
		
		// Opening the upgrade page resets the saved health to 100.
		if (Application.loadedLevelName == "UpgradePage")
			{
			PlayerPrefs.SetFloat(GameEnums.playerHealth,100);
			}
		
		healthBar = gameObject.transform.FindChild("bar").GetComponent<GUITexture>();
	}
	
	public void AdjustHealthBar ()
	{
			health = PlayerPrefs.GetFloat(GameEnums.playerHealth);
			// Width is multiplied by health/100. A bar 200 pixels wide at health 50 becomes 100
			// pixels.
			healthBar.pixelInset = new Rect (healthBar.pixelInset.x, healthBar.pixelInset.y, healthBar.pixelInset.width * health / 100, healthBar.pixelInset.height);
	}
	
}
