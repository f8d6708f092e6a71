using UnityEngine;

/// <summary>
/// On enemies. Shooting the player takes 10 health a shot, one shot a second; random shooting
/// hits nobody.
/// </summary>
public class AiShooting : MonoBehaviour {

	public bool startShootingPlayer;
	public bool startRandomshooting;
	private Animator animator;
	private PlayerHealthScript player;
	private float nextShotTime;

	void Start () {
		animator = gameObject.GetComponent<Animator>();
		player = GameObject.Find("Player").GetComponent<PlayerHealthScript>();
	}

	void Update () {
		// A dead enemy (AnimState 1) shoots no more.
		if (animator && animator.GetInteger("AnimState") == 1)
			return;
		if (!startShootingPlayer && !startRandomshooting)
			return;
		if (animator)
			animator.SetInteger("AnimState", 2);
		if (startShootingPlayer && Time.time >= nextShotTime) {
			nextShotTime = Time.time + 1;
			player.ApplyDamage(10);
		}
	}
}
