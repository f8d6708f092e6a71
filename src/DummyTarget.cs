using UnityEngine;

/// <summary>
/// The dummy that zombiehealth wears down. The level fails when its health runs out.
/// </summary>
public class DummyTarget : MonoBehaviour {

	public static int health;

	void Start () {
		health = 100;
	}

	void Update () {
		if (health <= 0)
			Application.LoadLevel("LevelFail");
	}
}
