/*
 * Keeps the animator off until Die is called, which starts it and loads LevelFail one second
 * later.
 */
using UnityEngine;

public class OnlyDieChar : MonoBehaviour {		
	private Animator animator;
	
	void Start() 
	{
		animator = gameObject.GetComponent<Animator>();
		animator.enabled = false;
	}
	
	public void Die() 
	{
		animator.enabled = true;
		Invoke("LevelFail",1f);
	}
	
	void LevelFail()
	{
		Application.LoadLevel("LevelFail");
	}
}
