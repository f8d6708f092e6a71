/*
 * Watches the shared Status.zombieCount, reset in Start, and once it reaches ZombiesTarget waits
 * two seconds, then loads the level-complete scene, or the game-win scene when Status.currentlevel
 * is 8.
 */
using UnityEngine;
using System.Collections;

public class ZombieTarget : MonoBehaviour {

	public int  ZombiesTarget;
	// Use this for initialization
	private bool	lvlCompleteBool;
	private bool gameWinBool;

	void Start () {

		lvlCompleteBool = false;
		Status.zombieCount = 0;
	}

	// Update is called once per frame
	void Update () {

		if (ZombiesTarget <= Status.zombieCount && !lvlCompleteBool) {

			if(Status.currentlevel != 8){
				// This flag both stops this branch from retriggering and tells wait which scene to
				// load.
				lvlCompleteBool = true;
				
				StartCoroutine(wait());
			}else {
				print ("Game win.....");
				
				gameWinBool = true;
				
				StartCoroutine(wait());
			}
		}
	}

	IEnumerator wait () {

		yield return	new WaitForSeconds (2);

		if (lvlCompleteBool) {

			Application.LoadLevel ("LevelCompletePage");
			lvlCompleteBool = false;
		}
		if (gameWinBool) {
			
			Application.LoadLevel ("GameWinPage");
			gameWinBool = false;
		}

	}
}
