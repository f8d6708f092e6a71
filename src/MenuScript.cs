/*
 * Drives the main menu scene. Start shows a menu ad if the ads manager exists, rescales the menu
 * textures through ScaleController, stretches the overlay to full screen, replaces a zero gun
 * count with 1, and slides buttons in with staggered iTween tweens. Update rocks this object and
 * maps a click on the play, settings, store or more-games texture to loading that scene or showing
 * more games. The texture fields are public and are used directly, so each must be assigned in the
 * Inspector.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {

	public GUITexture menuTitle;
	public GUITexture menuStrip;
	public GUITexture menuSettings;
	public GUITexture menuMGames;
	public GUITexture menuStore;
	public GUITexture menuPlay;
	public GUITexture menuLBoard;
	public GUITexture menuAchivements;
	public GUITexture menuOverPlay;
    public GUITexture lowerStrip;
    public GUITexture upperStrip;
    public GUITexture line1,line2,line3;
	Vector3 homeBtnPos;  Vector3 menuPlayPos; Vector3 menuSettingsPos;  Vector3 menuStorePos; Vector3 moregameBtnPos; 



	// Use this for initialization
	void Start () {
		if(OBMENOAdsManager.Instance)
		   OBMENOAdsManager.Instance.ShowAd(GameState.MENU);

        Screen.fullScreen = true;
		SetToScaleController (menuMGames);
		SetToScaleController (menuStore);
		SetToScaleController (menuSettings);
		SetToScaleController (menuLBoard);
		SetToScaleController (menuAchivements);
		SetToScaleController (menuPlay);
		SetToScaleController (menuTitle);
        SetToScaleController(upperStrip);
        SetToScaleController(lowerStrip);
        SetToScaleController(line1);
        SetToScaleController(line2);
        SetToScaleController(line3);

		menuOverPlay.pixelInset = new Rect(0.0f,0.0f,Screen.width,Screen.height);

        // GetInt returns 0 for a missing key, so this also covers a first run where the key was
        // never saved.
        if (PlayerPrefs.GetInt(GameEnums.unlockdGuns) == 0)
        {
            PlayerPrefs.SetInt(GameEnums.unlockdGuns, 1);
        }
        print (PlayerPrefs.GetInt(GameEnums.unlockdGuns) + "       Guns");

		
		iTween.FadeTo(menuTitle.gameObject, iTween.Hash("alpha", 0.5,"time",0.2 ,"delay",0.1,"easetype", "easeOutBounce"));
		iTween.ScaleTo(menuTitle.gameObject, iTween.Hash("x",0,"y",0, "time",0.5,"delay",0.1,"easetype", "easeOutBounce"));

		iTween.FadeTo(menuMGames.gameObject, iTween.Hash("alpha", 0.5,"time",0.09 ,"delay",0.9,"easetype", "easeInQuad"));
		// GUITexture positions are fractions of the screen from 0 to 1, so x 0.78 and y 0.91 place
		// this button near the top right. Delays of 0.5 s for the store, 0.9 s for more games and
		// settings, and 1.3 s for play make them arrive one after another.
		iTween.MoveTo(menuMGames.gameObject, iTween.Hash("x",0.78,"y",0.91, "time",0.5,"delay",0.9,"easetype", "easeOutExpo"));
		
		iTween.FadeTo(menuStore.gameObject, iTween.Hash("alpha", 0.5,"time",0.09 ,"delay",0.5,"easetype", "easeInQuad"));
		iTween.MoveTo(menuStore.gameObject, iTween.Hash("x",0.89,"y",0.91, "time",0.5,"delay",0.5,"easetype", "easeOutExpo"));
		
		iTween.FadeTo(menuSettings.gameObject, iTween.Hash("alpha", 0.5,"time",0.09 ,"delay",0.9,"easetype", "easeInQuad"));
		iTween.MoveTo(menuSettings.gameObject, iTween.Hash("x",0.015,"y",0, "time",0.5,"delay",0.9,"easetype", "easeOutExpo"));
		
		iTween.FadeTo(menuPlay.gameObject, iTween.Hash("alpha", 0.5,"time",0.09 ,"delay",1.3, "easetype", "easeInQuad"));
		iTween.MoveTo(menuPlay.gameObject, iTween.Hash("x",0.84,"y",0, "time",0.5,"delay",1.3,"easetype", "easeOutExpo"));


	}
	
	// Update is called once per frame
	void Update () 
	{


		// PingPong(Time.time, 3) swings the x rotation from 0 to 3 degrees and back every six
		// seconds, while y and z stay as they are.
		transform.localEulerAngles = new Vector3(Mathf.PingPong(Time.time,3),transform.localEulerAngles.y,transform.localEulerAngles.z);
		if(Input.GetMouseButtonDown(0))
		{
			
			// The four checks are separate ifs rather than else-ifs, so a click inside overlapping
			// rects runs every matching action.
			if(menuPlay.GetScreenRect().Contains(Input.mousePosition))
			{
				
				Application.LoadLevel("UpgradePage");
			}
			if(menuSettings.GetScreenRect().Contains(Input.mousePosition))
			{
				
				Application.LoadLevel("SettingPage");
			}
			if(menuStore.GetScreenRect().Contains(Input.mousePosition))
			{
				
				Application.LoadLevel("Store");
			}
			if(menuMGames.GetScreenRect().Contains(Input.mousePosition))
			{
				print ("Menu MG");
				
				if(OBMENOAdsManager.Instance)
					OBMENOAdsManager.Instance.ShowMoreGames();
			}
		}

	}


	 void SetToScaleController(GUITexture guiObject)
	 {
		// The inset keeps its origin at 0,0 and passes the texture's current inset width and
		// height to ScaleController.scaledRect.
		guiObject.pixelInset = ScaleController.scaledRect( 0,0, guiObject.gameObject.guiTexture.pixelInset.width, guiObject.gameObject.guiTexture.pixelInset.height  );
     }
}
