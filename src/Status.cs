using UnityEngine;

/// <summary>
/// On each character. Counts the enemies killed in the level being played.
/// </summary>
public class Status : MonoBehaviour {

	public static int currentlevel;
	public static int zombieCount;
	private bool dead;

	public void Dead () {
		if (dead)
			return;
		dead = true;
		// AnimState 1 is the death state.
		Animator animator = gameObject.GetComponent<Animator>();
		if (animator)
			animator.SetInteger("AnimState", 1);
		if (gameObject.tag == "Enemy")
			zombieCount++;
	}
}
