/*
 * Once timeToShoot seconds have passed since Start, sets startShootingPlayer on this object's
 * AiShooting on every frame.
 */
using UnityEngine;

public class ShootPlayerAfterTime : MonoBehaviour {
	
	public float timeToShoot;
	private float timeTrack;
	private AiShooting aiShooting;
	
	
	void Start () {
		timeTrack = Time.time;
		aiShooting = gameObject.GetComponent<AiShooting> ();
	}
	
	
	void Update () {
	
		if ((Time.time -timeTrack) >= timeToShoot)
		{
			aiShooting.startShootingPlayer = true;
			
		}
	}
}
