/*
 * Fades in a blood overlay as the player's health falls, reading the health each frame from the
 * Player object's PlayerHealthScript.
 */
using UnityEngine;

public class ScopeBlood : MonoBehaviour {
	
	private GUITexture scopeBlood;
	private PlayerHealthScript playerHealthScript;
	private Color col;
	
	
	// Use this for initialization
	void Start () {
		scopeBlood = gameObject.GetComponent<GUITexture>();
		scopeBlood.color = new Color( scopeBlood.color.r, scopeBlood.color.g, scopeBlood.color.b, 0 );
		
		playerHealthScript = GameObject.Find("Player").GetComponent<PlayerHealthScript>();	
		
	// Makes a centred square with sides 1.8 times the screen height: at 1280 by 720 each side is
	// 1296 and the corner sits at (-8, -288).
	float width = Screen.height * 1.8f;
	scopeBlood.pixelInset = new Rect( (Screen.width * 0.5f) - (width * 0.5f),
										 (Screen.height * 0.5f) - (width * 0.5f), width, width );
	}
	
	// Update is called once per frame
	void Update () {
		// The checks run in order and the last true one wins, so health 25 gives alpha 1; at 80 or
		// more the alpha is left as it was.
		if(playerHealthScript.GetHealth() < 80){
		col = new Color( scopeBlood.color.r, scopeBlood.color.g, scopeBlood.color.b, 0.2f );
		scopeBlood.color = col;
		}
		
		if(playerHealthScript.GetHealth() < 60){
		col = new Color( scopeBlood.color.r, scopeBlood.color.g, scopeBlood.color.b, 0.5f );
		scopeBlood.color = col;
		}
		
		if(playerHealthScript.GetHealth() < 30){
		col = new Color( scopeBlood.color.r, scopeBlood.color.g, scopeBlood.color.b, 1f );
		scopeBlood.color = col;
		}
		
	}
}
