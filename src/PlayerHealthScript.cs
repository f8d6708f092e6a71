using UnityEngine;

/// <summary>
/// On the player. Health is the saved playerHealth, which the menus reset to 100.
/// </summary>
public class PlayerHealthScript : MonoBehaviour {

	private PlayerHealth healthBar;

	void Start () {
		healthBar = GameObject.Find("HealthBar").GetComponent<PlayerHealth>();
	}

	public float GetHealth () {
		return PlayerPrefs.GetFloat(GameEnums.playerHealth);
	}

	// A hit from AiShooting.
	public void ApplyDamage (float damage) {
		PlayerPrefs.SetFloat(GameEnums.playerHealth, GetHealth() - damage);
		healthBar.AdjustHealthBar();
		if (GetHealth() <= 0)
			Application.LoadLevel("LevelFail");
	}
}
