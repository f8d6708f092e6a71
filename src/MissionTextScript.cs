/*
 * Shows a mission briefing with a start button while the game is frozen, and resumes play when
 * that button is clicked. Start sizes the briefing, its background and the button, then sets
 * Time.timeScale to 0 and FPSInputController.Gamepause to true. A left-click inside the start
 * button reverses both, raises the static countdown flag, stores isMissionTextShown as 1 in
 * PlayerPrefs and hides all three objects.
 */
using UnityEngine;

public class MissionTextScript : MonoBehaviour {
	
	
	private GUITexture missionText;
	private GUITexture startBtn;
	public GameObject missionTextBg;
	private GUITexture missionTextBgTexture;
	/// <summary>
	/// Static, so other scripts can read it; Start sets it back to false on each load because a
	/// static keeps its value across scene loads.
	/// </summary>
	public static  bool  countdown; 
	
	
	// Use this for initialization
	void  Start (){
	countdown = false;
		missionText = gameObject.GetComponent<GUITexture>();
		// buttoncalculations gets the texture's authored size and 1280 by 480 just before ydashval
		// and zval are read, so each inset uses the values from the call above it; width and
		// height are both divided out of Screen.width.
		guiControl.buttoncalculations(missionText.gameObject.guiTexture.pixelInset.width, missionText.gameObject.guiTexture.pixelInset.height, 1280, 480);
        missionText.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval); 
		missionTextBgTexture = missionTextBg.GetComponent<GUITexture>();
		guiControl.buttoncalculations(missionTextBgTexture.gameObject.guiTexture.pixelInset.width, missionTextBgTexture.gameObject.guiTexture.pixelInset.height, 1280, 480);
        missionTextBgTexture.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval); 
		
		startBtn = GameObject.Find("StartBtn").GetComponent<GUITexture>();
		guiControl.buttoncalculations(startBtn.gameObject.guiTexture.pixelInset.width,startBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		startBtn.pixelInset = new Rect(0,0,Screen.width / guiControl.ydashval,Screen.width / guiControl.zval);
		
		Time.timeScale = 0;
		FPSInputController.Gamepause = true;
		
		print("time"+Time.timeScale);
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetMouseButtonDown (0)) 
							{
								MovingControls (Input.mousePosition);
							}
		
		
	}
	
	void MovingControls(Vector3 pos)
					{
					if (startBtn.GetScreenRect().Contains(pos)) 
					{
                          	    Time.timeScale = 1;
								countdown = true;
                          		FPSInputController.Gamepause = false;
							 	PlayerPrefs.SetInt(GameEnums.isMissionTextShown,1);
							 	startBtn.gameObject.SetActive(false);
							 	missionTextBg.gameObject.SetActive(false);
							 	gameObject.SetActive(false);
							
					
					}
					}
}
