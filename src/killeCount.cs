/*
 * Shows a count as a texture picked by index from killCount: the object named ToKill shows the
 * ZombieTarget goal, and the one named killed shows Status.zombieCount until that count passes the
 * goal.
 */
using UnityEngine;

public class killeCount : MonoBehaviour {
	
	public Texture[] killCount;
	
	int toKill;	
	int killed;
	
	void Start ()
	{
		toKill = GameObject.Find("LZTarget").GetComponent<ZombieTarget>().ZombiesTarget;
		
	}
	
	
	void LateUpdate()
	{
		
		if (gameObject.name == "ToKill" )
		{
			if (gameObject.guiTexture.texture != killCount[toKill])
			gameObject.guiTexture.texture = killCount[toKill];
		}
		
		else if (gameObject.name == "killed" )
		{
			killed = Status.zombieCount;
			if (killed <= toKill)
			gameObject.guiTexture.texture = killCount[killed];
		}
		
	}
		
}
