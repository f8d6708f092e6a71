/*
 * Moves a character toward the target's position as read at Start, and does nothing while the game
 * is paused or AnimState is not 0.
 */
using UnityEngine;

public class SideCharacterWalk : MonoBehaviour 
{	
	private Animator animator;
	public float speed;
	public GameObject target;
	public bool LoopWalk;
	private Vector3 startPos;
	private Vector3 targetPos;
	
	void Start() 
	{
		animator = gameObject.GetComponent<Animator>();
		startPos = transform.position;
		targetPos = target.transform.position;
	}
	
	void Update () 
	{
		if(FPSInputController.Gamepause) return;
 		
		if(animator.GetInteger("AnimState") == 0) 
		{
			if (LoopWalk)		 
			{
				// With LoopWalk on, coming within 0.5 units flips the goal between the start
				// position and the target's current position, so the character walks back and
				// forth; without it, the character stops at the target.
				if (Vector3.Distance (transform.position,targetPos)<= 0.5f)
				{
					if(targetPos == target.transform.position) 
					 	targetPos = startPos;
				 	else
				 		targetPos = target.transform.position;
				}
				transform.LookAt(targetPos);
				transform.position = Vector3.MoveTowards(transform.position, targetPos, speed*Time.deltaTime);
				
			}
			
			else
			{
				transform.position = Vector3.MoveTowards(transform.position, targetPos, speed*Time.deltaTime);
			}
			
		}
	}
}
