using UnityEngine;

public class promoAllignment : MonoBehaviour {

	private GUITexture promoAd;
	
	// Use this for initialization
	void Start () {
	
		promoAd = GameObject.Find("promo").guiTexture;
		// Half the screen wide at a 2:1 aspect: 640 x 320 on a screen 1280 wide.
		promoAd.pixelInset = new Rect(0,0,Screen.width/2,Screen.width/4);
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
