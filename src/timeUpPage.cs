/*
 * Runs the level-fail screen. Awake requests a popup ad for LEVEL_FAIL. Start then finds named
 * GUITexture objects, rescales them through ScaleController and tweens the buttons and title in
 * with iTween. A second ad request follows 0.8 s later. On each frame with a left click, the click
 * is hit-tested against the retry, home and more-games buttons.
 */
using UnityEngine;

public class timeUpPage : MonoBehaviour {
	
	private GUITexture homeBtn;
	private GUITexture upperStrip ;
	private GUITexture lowerStrip ;
	private GUITexture line1 ;
	private GUITexture line2 ;
	
	private GUITexture titleBG ;
	private GUITexture moregameBtn ;
	private GUITexture retryBtn;
	private GUITexture title;
	private GUITexture boardBg;
	private GUITexture mainBg;
	
	private GUITexture text;
	private bool levelFailBool = false;
	private Vector3 _homePos;
	private Vector3 _quitPos;
	private Vector3 _retryPos;
	private Vector3 _morePos;
	private Vector3 _borderBg;
	private Vector3 _textPos = new Vector3(0.3f,0.47f,3f);


	/// <summary>
	/// Awake runs before Start, so the popup is requested before the screen is laid out; the Unity
	/// bool check skips it when no manager instance exists.
	/// </summary>
	private void Awake(){
		if(OBMENOAdsManager.Instance){
			OBMENOAdsManager.Instance.ShowPopupAd(GameState.LEVEL_FAIL);
		}
	}
	
	private void SetToScaleController(GUITexture guiObject){
		// Moves the inset to origin 0,0 and keeps its current width and height, passed through
		// ScaleController.scaledRect, so any earlier x and y offsets are dropped.
		guiObject.pixelInset = ScaleController.scaledRect (0,0,guiObject.gameObject.guiTexture.pixelInset.width,guiObject.gameObject.guiTexture.pixelInset.height);
	}
	// Use this for initialization
	void Start () {
		homeBtn = GameObject.Find("homeBtn").guiTexture;
		SetToScaleController(homeBtn);
		moregameBtn = GameObject.Find("moregameBtn").guiTexture;
		SetToScaleController(moregameBtn);
		retryBtn = GameObject.Find("retryBtn").guiTexture;
		SetToScaleController(retryBtn);
		title = GameObject.Find("title").guiTexture;
		SetToScaleController(title);
		
		upperStrip= GameObject.Find("upperStrip").guiTexture;
		SetToScaleController(upperStrip);
		lowerStrip = GameObject.Find("lowerStrip").guiTexture;
		SetToScaleController(lowerStrip);
		line1 = GameObject.Find("line1").guiTexture;
		SetToScaleController(line1);
		line2 = GameObject.Find("line2").guiTexture;
		SetToScaleController(line2);
		
		// The delays stagger the entrance: the title starts at 0.1 s, retry at 0.3 s, and home and
		// more-games at 0.6 s.
		iTween.FadeTo(homeBtn.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2,"delay",0.6, "easetype", "easeOutBounce"));
        iTween.MoveTo(homeBtn.gameObject, iTween.Hash("x", 0, "y", 0.91, "time", 0.2,"delay",0.6, "easetype", "easeOutBounce"));
		
		iTween.FadeTo(moregameBtn.gameObject, iTween.Hash("alpha", 0.5, "time", 0.09,"delay",0.6, "easetype", "easeInQuad"));		
        iTween.MoveTo(moregameBtn.gameObject, iTween.Hash("x", 0.91, "y", 0.91, "time", 0.2,"delay",0.6, "easetype", "easeOutBounce"));

		iTween.FadeTo(title.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2,"delay",0.1, "easetype", "easeOutBounce"));		
        iTween.ScaleTo(title.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5,"delay",0.1, "easetype", "easeOutBounce"));
		
		iTween.FadeTo(retryBtn.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2,"delay",0.3, "easetype", "easeOutBounce"));	
        iTween.ScaleTo(retryBtn.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5,"delay",0.3, "easetype", "easeOutBounce"));
        // At 0.8 s the last tweens have ended: retry's 0.3 delay plus 0.5 time, and home's 0.6
        // plus 0.2.
        Invoke("foradd",0.8f);
	}
	
	void foradd(){
		if (OBMENOAdsManager.Instance) {
			OBMENOAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		}
		CancelInvoke("foradd");
	}
	// Update is called once per frame
	void Update () {
		// GetMouseButtonDown is true only on the frame of the press, so holding the button does
		// not repeat an action.
		if(Input.GetMouseButtonDown(0))
			MovingControls(Input.mousePosition);
	}
	
	private void bgVisible(){
		
	}
	
	void MovingControls(Vector2 position)
    {
         // The checks run in the order retry, home, more games, so a click inside overlapping
         // rects triggers each one that contains it.
         if (retryBtn.GetScreenRect().Contains(position))
         {
            levelFailBool = true;
        }

         if (levelFailBool)
         {
			levelFailBool = false;
			// Builds the scene name from the current level: for example, level 3 gives "level3",
			// which is stored before the Loading scene is opened.
			Loading.levelName = "level"+Status.currentlevel;
			Application.LoadLevel("Loading");
		 }
		
		if (homeBtn.GetScreenRect().Contains(position))
         {
			Application.LoadLevel("MenuPage");
        }
		if (moregameBtn.GetScreenRect().Contains(position))
         {
			OBMENOAdsManager.Instance.ShowMoreGames();
		}
	}
}
