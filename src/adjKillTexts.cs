/*
 * Sizes this texture from its authored size through guiControl.buttoncalculations, with both sides
 * divided out of Screen.width, then each frame shows it only while FPSInputController.Gamepause is
 * false.
 */
using UnityEngine;

public class adjKillTexts : MonoBehaviour 
{
	private GUITexture texture;	
	
	// Use this for initialization
	void Start () 
	{
		texture = gameObject.GetComponent<GUITexture>();
        guiControl.buttoncalculations(texture.gameObject.guiTexture.pixelInset.width, texture.gameObject.guiTexture.pixelInset.height, 1280, 480);
        texture.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval); 
	}
	
	// Update is called once per frame
	void Update () 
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
}
