/*
 * Rescales this texture with ScaleController.scaledRect from its authored size, except in the
 * UpgradePage scene where the authored inset is kept, and hides it on each frame the game is
 * paused.
 */
using UnityEngine;

public class selfAdjustRender : MonoBehaviour {
	
	private GUITexture healthBar;
	
	// Use this for initialization
	void Start () {
		healthBar = gameObject.GetComponent<GUITexture>();
		
		if(Application.loadedLevelName != "UpgradePage")
		{
		SetToScaleController (healthBar);
		}
		
	}
	
	void Update()
	{
		if(FPSInputController.Gamepause)
		{
			gameObject.guiTexture.enabled = false;
		}
		else
		{
			gameObject.guiTexture.enabled = true;
		}
	}
	
	private void SetToScaleController (GUITexture guiObject) 
	{
		guiObject.pixelInset = ScaleController.scaledRect (0, 0, guiObject.gameObject.guiTexture.pixelInset.width,guiObject.gameObject.guiTexture.pixelInset.height);
		
		
	}
}
