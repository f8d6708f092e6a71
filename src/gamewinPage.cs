/*
 * Runs the level-complete screen: it requests a popup ad on load, rescales and animates its
 * GUITexture buttons and labels, then routes taps to scene loads, sharing or more-games. Start
 * must run before any tap is handled, because Update dereferences the textures that Start looks up
 * by object name. A second ad request is scheduled 0.7 seconds after Start through foradd.
 */
using UnityEngine;
using System.Collections;


public class gamewinPage:MonoBehaviour
{
	GUITexture homeBtn;
	GUITexture upperStrip;
	GUITexture lowerStrip;
	GUITexture line1;
	GUITexture line2;
	GUITexture ScoreBG;
	GUITexture moregameBtn;
	GUITexture Btn_Share;
	GUITexture levelCompletBg;
	GUITexture rewards;
	GUITexture bonus;
	GUITexture total;
	GUITexture boardBg;
	GUITexture Btn_Continue;
	GUITexture gPlusBtn;
	GUITexture congratestxt;
	GUITexture levelcomplete;
	GUITexture greatjobtxt;

	Vector3 _missionPos;
	Vector3 _bonusTextPos;
	Vector3 _missionRewardtTextPos;
	Vector3 _homePos;
	Vector3 _nextBtnPos;
	Vector3 _morePos;
	Vector3 _retryPos;
	Vector3 _CompletePos;
	Vector3 _Star1Pos;
	Vector3 _Star2Pos;
	Vector3 _Star3Pos;
	Vector3 _whatsAppPos;
	Vector3 _faceBookPos;
	public GUIStyle guiStyle;
	bool hidegui;
	

	void Awake(){

		// Awake runs before Start, so this popup request comes before any texture is set up.
		if(OBMENOAdsManager.Instance)
			OBMENOAdsManager.Instance.ShowPopupAd(GameState.LEVEL_COMPLETE);
	}
	
	/// <summary>
	/// Replaces the inset with a rect at origin 0,0 sized by ScaleController from the current width
	/// and height. Because it reads the current inset, calling it twice on one texture would feed
	/// its own output back in.
	/// </summary>
	private void SetToScaleController(GUITexture guiObject) 
	{ 
		guiObject.pixelInset = ScaleController.scaledRect(0, 0,guiObject.gameObject.guiTexture.pixelInset.width, guiObject.gameObject.guiTexture.pixelInset.height);
		
	}

	void Start ()
	{

		// GameObject.Find returns null when no object has this exact name, and then the guiTexture
		// access throws, so each named object must exist in the scene.
		levelcomplete = GameObject.Find("levelcomplete").guiTexture;
		SetToScaleController (levelcomplete);

		homeBtn = GameObject.Find("HomeBtn").guiTexture;
		SetToScaleController (homeBtn);

		moregameBtn = GameObject.Find("MoreGameBtn").guiTexture;
		SetToScaleController (moregameBtn);
		
		rewards = GameObject.Find("rewards").guiTexture;
		SetToScaleController (rewards);

		bonus = GameObject.Find("bonus").guiTexture;
		SetToScaleController (bonus);

		total = GameObject.Find("total").guiTexture;
		SetToScaleController (total);

		ScoreBG = GameObject.Find("ScoreBG").guiTexture;
		SetToScaleController (ScoreBG);

		upperStrip = GameObject.Find("upperStrip").guiTexture;
		SetToScaleController (upperStrip);
	
		lowerStrip = GameObject.Find("lowerStrip").guiTexture;
		SetToScaleController (lowerStrip);
	
		line1 = GameObject.Find("line1").guiTexture;
		SetToScaleController (line1);
	
		line2 = GameObject.Find("line2").guiTexture;
		SetToScaleController (line2);

		Btn_Share = GameObject.Find("Btn_Share").guiTexture;
		SetToScaleController (Btn_Share);

		Btn_Continue = GameObject.Find("Btn_Continue").guiTexture;
		SetToScaleController (Btn_Continue);


		// Each button fades to alpha 0.5 and bounces its transform scale to zero over 0.5 seconds.
		// The delays stagger them: Share at 0.7, Continue at 1, Home at 0.9 and More Games at 1.1.
		iTween.FadeTo(homeBtn.gameObject, iTween.Hash("alpha", .5, "time", .5, "delay", .9, "easetype", "easeInQuad"));
		iTween.ScaleTo(homeBtn.gameObject, iTween.Hash("x", 0, "y",0,"time", 0.5,"delay",0.9, "easetype", "easeOutBounce"));


		iTween.FadeTo(moregameBtn.gameObject, iTween.Hash("alpha", .5, "time", .5, "delay", 1.1, "easetype", "easeInQuad"));
		iTween.ScaleTo(moregameBtn.gameObject, iTween.Hash("x", 0, "y",0,"time", 0.5,"delay",1.1, "easetype", "easeOutBounce"));



		// These three tweens give no time or delay, so iTween's defaults apply and they start
		// together.
		iTween.FadeTo(rewards.gameObject, iTween.Hash("alpha", .5, "easetype", "easeInQuad"));
		iTween.ScaleTo(rewards.gameObject, iTween.Hash("x", 0, "y",0, "easetype", "easeOutBounce"));

		
		iTween.FadeTo(bonus.gameObject, iTween.Hash("alpha", .5,"easetype", "easeInQuad"));
		iTween.ScaleTo(bonus.gameObject, iTween.Hash("x", 0, "y",0, "easetype", "easeOutBounce"));

		
		iTween.FadeTo(total.gameObject, iTween.Hash("alpha", .5, "easetype", "easeInQuad"));
		iTween.ScaleTo(total.gameObject, iTween.Hash("x", 0, "y",0, "easetype", "easeOutBounce"));



		iTween.FadeTo(Btn_Share.gameObject, iTween.Hash("alpha", .5, "time", .5, "delay", .7, "easetype", "easeInQuad"));
		iTween.ScaleTo(Btn_Share.gameObject, iTween.Hash("x", 0, "y",0,"time", 0.5,"delay",0.7, "easetype", "easeOutBounce"));


		iTween.FadeTo(Btn_Continue.gameObject, iTween.Hash("alpha", .5, "time", .5, "delay", 1, "easetype", "easeInQuad"));
		iTween.ScaleTo(Btn_Continue.gameObject, iTween.Hash("x", 0, "y",0,"time", 0.5,"delay",1, "easetype", "easeOutBounce"));

		iTween.FadeTo(levelcomplete.gameObject, iTween.Hash("alpha", .5, "time", 1.1, "delay", .2, "easetype", "easeInOutBounce"));
	
		// Requests a second ad 0.7 seconds after Start.
		Invoke("foradd",.7f);
	}
	
	void Update()
	{
		
		// Only a press of the left button or a touch on that frame counts. Input.mousePosition
		// uses screen pixels with a bottom-left origin, the same space GetScreenRect uses.
		if (Input.GetMouseButtonDown(0))
		{
			MovingControls(Input.mousePosition);
		}
	}


	
	void foradd()
	{
		if (OBMENOAdsManager.Instance)
			OBMENOAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);

		// Cancels any remaining pending calls to this method.
		CancelInvoke("foradd");
	}

	/// <summary>
	/// The checks are independent ifs, not else-ifs, so a point inside two overlapping buttons
	/// triggers both actions.
	/// </summary>
	void MovingControls(Vector2 position)
	{
		if (Btn_Continue.GetScreenRect().Contains(position))
		{
			// The destination is stored in a static field before the Loading scene is opened.
			Loading.levelName="UpgradePage";
			Application.LoadLevel("Loading");

		}
		if (Btn_Share.GetScreenRect().Contains(position))
		{
		
			OBMENOAdsManager.Instance.Share();
		}      
		if (homeBtn.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("MenuPage");
		}

		if (moregameBtn.GetScreenRect().Contains(position))
		{
			if(OBMENOAdsManager.Instance)
			OBMENOAdsManager.Instance.ShowMoreGames();
		}
	}
	
	void OnGUI()
	{
	}

	IEnumerator wait()
	{
		GUI.contentColor=Color.white;
		yield return new WaitForSeconds(5);
		hidegui=true;
	}
}
