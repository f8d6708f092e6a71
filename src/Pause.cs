/*
 * Runs the pause menu. Start finds its textures by name and sizes them, and on each frame the left
 * button is held the click position is tested against the close, home and restart buttons. Each
 * button acts only while FPSInputController.Gamepause is true. Each sets Time.timeScale back to 1
 * first, since timeScale is global and would otherwise stay 0 in the next scene. Close hides
 * FPSInputController.pPage, home loads MenuPage, and restart reloads the current level through the
 * Loading scene.
 */
using UnityEngine;

public class Pause : MonoBehaviour 
{
    private GUITexture pHomeBtn;
	private GUITexture pMoregameBtn;
	private GUITexture lowerStrip;
	private GUITexture upperStrip;
	private GUITexture line1;
	private GUITexture line2;
	private GUITexture pauseTitle;
	private GUITexture gamePaused;
	private GUITexture pCloseBtn;
	private GUITexture pSoundBtn;
	private GUITexture pRestBtn;

	// Use this for initialization
	void  Start (){
		lowerStrip = GameObject.Find("lowerStrip").guiTexture;
		SetToScaleController (lowerStrip);
		
		upperStrip = GameObject.Find("upperStrip").guiTexture;
		SetToScaleController (upperStrip);
		
		line1 = GameObject.Find("line1").guiTexture;
		SetToScaleController (line1);
		
		line2 = GameObject.Find("line2").guiTexture;
		SetToScaleController (line2);
		
		pRestBtn = GameObject.Find("PRestBtn").guiTexture;
		SetToScaleController (pRestBtn);
		
		pCloseBtn = GameObject.Find("PCloseBtn").guiTexture;
		SetToScaleController (pCloseBtn);
		
		
		pHomeBtn = GameObject.Find("PHomeBtn").guiTexture;
		pHomeBtn.pixelInset = new Rect(0,0,Screen.width/8 , (Screen.width/9.5f));
		
		pSoundBtn = GameObject.Find("PSoundBtn").guiTexture;
		pSoundBtn.pixelInset = new Rect(0,0,Screen.width/8.5f , (Screen.width/9.2f));	
		
	}
	
	
	void  MovingControls ( Vector2 position   ){

		

		if (pCloseBtn.GetScreenRect().Contains(position) && FPSInputController.Gamepause){
			print("pause page ....."+ Time.timeScale);
			
			 print("pause page>>>.");

			Time.timeScale = 1;
            FPSInputController.Gamepause = false;
			FPSInputController.pPage.gameObject.SetActive(false);

		}
		
		if (pHomeBtn.GetScreenRect().Contains(position)&& FPSInputController.Gamepause) {
			Time.timeScale = 1;
			FPSInputController.Gamepause = false;
			Application.LoadLevel("MenuPage");
        
        }
		
		if (pRestBtn.GetScreenRect().Contains(position)&& FPSInputController.Gamepause) {
			Time.timeScale = 1;
			FPSInputController.Gamepause = false;
			// For Status.currentlevel 3 this sets Loading.levelName to "level3" before the Loading
			// scene is loaded.
			Loading.levelName  =  "level"+Status.currentlevel;
			Application.LoadLevel("Loading");
        
        }
	}
	
	// Update is called once per frame
	void  Update (){
		if (Input.GetMouseButton(0)) {
            MovingControls(Input.mousePosition);
        }
		
	} 
	
	
	/// <summary>
	/// The texture's current inset width and height are passed to ScaleController.scaledRect, so
	/// the authored size is the input and the result replaces the inset.
	/// </summary>
	private void SetToScaleController (GUITexture guiObject) 
	{
		guiObject.pixelInset = ScaleController.scaledRect (0, 0, guiObject.gameObject.guiTexture.pixelInset.width,guiObject.gameObject.guiTexture.pixelInset.height);
		
		
	}
	
}
