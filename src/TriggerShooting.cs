/*
 * On each frame the target is closer than distance, which defaults to 2, sets startShootingPlayer
 * on the first AiShooting found on the target or its children.
 */
using UnityEngine;

public class TriggerShooting : MonoBehaviour {
	
	public GameObject target;
	public float distance  = 2f;
	
	void Start () {
	
	}
	
	
	void Update () {
	
		if (target)
		{
			if (Vector3.Distance (transform.position,target.transform.position)< distance) 
			{
				if (target.GetComponentInChildren<AiShooting >())
				{
					target.GetComponentInChildren<AiShooting >().startShootingPlayer = true;
				}
				
			}
		}
	}
}
