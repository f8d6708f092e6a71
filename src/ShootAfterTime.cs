/*
 * After timeToShoot seconds from Start, turns on this object's random shooting each frame. On the
 * first such frame only, it spawns blood at bloodAtPos, marks the hostage dead and loads LevelFail
 * two seconds later.
 */
using UnityEngine;

public class ShootAfterTime : MonoBehaviour {
	
	public float timeToShoot ;
	public GameObject hostage;
	private float timeTrack;
	private AiShooting aiShooting;
	private bool isInvokedLevelFail;
	private Status hostageStatus;
	public GameObject blood;
	public Transform bloodAtPos;
	
	void Start () {
		timeTrack = Time.time;
		aiShooting = gameObject.GetComponent<AiShooting> ();
		hostageStatus = hostage.GetComponent <Status>();
	}
	
	
	void Update () {
	
		if ((Time.time -timeTrack) >= timeToShoot && aiShooting)
		{
			aiShooting.startRandomshooting = true;
			
			if (!isInvokedLevelFail)
			{
				Instantiate(blood,bloodAtPos.position,Quaternion.identity);
				hostageStatus.Dead();
				Invoke("LevelFail",2);
				isInvokedLevelFail = true;
			}
		}
	}
	
	
	void LevelFail()
	{
		Application.LoadLevel("LevelFail");
	}
}
