/*
 * Walks a character back and forth between two objects while AnimState is 0. When AnimState is 3
 * it faces its target and reacts once it is within 4 units. The reaction depends on
 * Status.currentlevel: shooting at the player, random shooting, or loading LevelFail.
 */
using UnityEngine;

public class PatrolScript : MonoBehaviour {
	public GameObject to;
	public GameObject from;
	private GameObject target;
	public float speed;
	private bool startLookingTowrds;
	private Animator animator;
	private AiShooting aiShooting;
	public GameObject CivilianToShootAt;
	private bool gameOver = false;


	// Use this for initialization
	void Start ()
	{
		target = to;
		animator = gameObject.GetComponent<Animator> ();
		aiShooting = gameObject.GetComponent <AiShooting> ();
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (animator && animator.GetInteger ("AnimState") == 0 && target)
			 {
				transform.position = Vector3.MoveTowards (transform.position, target.transform.position, (speed*Time.deltaTime));
				// Within 0.2 units the goal swaps between to and from and the character turns to
				// face the new one, so the next frame's move heads the other way.
				if (Vector3.Distance (transform.position, target.transform.position) <= 0.2f) 
						{
				
							if (target == to)
									target = from;
							else
									target = to;
					
				
							startLookingTowrds = true;
				
									if (startLookingTowrds) 
									{
										transform.LookAt (target.transform.position);
									}
						}
			 } 
		else 
			 {
				if (animator.GetInteger ("AnimState") == 3 && target) 
				{
					transform.LookAt (target.transform.position);
				
					if (Vector3.Distance (transform.position, target.transform.position) <= 4.0f)
						{
							// AnimState 2 matches neither the state 0 nor the state 3 branch, so
							// this level check runs only once.
							animator.SetInteger ("AnimState", 2);
						
						if (Status.currentlevel == 4 && aiShooting) {
							aiShooting.startShootingPlayer = true;
						} 
						else if (Status.currentlevel == 5 &&  aiShooting && CivilianToShootAt) 
						{
							aiShooting.startShootingPlayer = true;						
						} 
						else if (Status.currentlevel == 11) 
						{
							aiShooting.startRandomshooting = true;							
						}
						else
						{
							Application.LoadLevel("LevelFail");
						}
					}
				}
			}
	}
}
