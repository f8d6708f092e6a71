/*
 * Builds the store screen: Start finds each texture by name, sizes it from the screen, then
 * animates it into place with iTween. The background and board fade and scale over 0.8 seconds
 * after a 0.1 second delay, and the other items slide in afterwards with staggered delays. Update
 * is empty, so this class handles no clicks.
 */
using UnityEngine;

public class Store : MonoBehaviour {
	
	
	/// <summary>
	/// The x and y of these vectors are the MoveTo targets, and for a GUITexture they are fractions
	/// of the screen, from 0 at the bottom left to 1 at the top right; z is not passed to MoveTo.
	/// </summary>
	Vector3 _menuPos = new Vector3(0f, 0f, 1f);
	Vector3 _titlePos = new Vector3(0.37f, 0.8f, 1f);
	Vector3 _noAdsPos = new Vector3(0.27f, 0.22f, 6f);
	Vector3 _uLockPos = new Vector3(0.495f, 0.22f, 6f);
	Vector3 _noAdsBuyPos = new Vector3(0.3f, 0.16f, 7f);
	Vector3 _uLockBuyPos = new Vector3(0.522f, 0.16f, 7f);
	
	Vector3 _homePos = new Vector3(0.75f, 0.78f, 4f);
	Vector3 _soundPos = new Vector3(0.65f, 0.78f, 4f);
	Vector3 _morePos = new Vector3(0.86f, 0.78f, 4f);
	Vector3 _backPos = new Vector3(0, 0.82f, 4f);
	
	
	GUITexture backBtn;
	GUITexture homeBtn;
	GUITexture lUnlockBtn;
	GUITexture lUnlockBuyBtn;
	GUITexture moregameBtn;
	GUITexture NAdsBtn;
	GUITexture NAdsBuyBtn;
	GUITexture soundBtn;
	GUITexture storeBg;
	GUITexture title;
	GUITexture boardBg;
	
	bool onTimeclick = false;
	
	
	
	void Start () 
	{
		storeBg = GameObject.Find("StoreBg").guiTexture;
		storeBg.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		
		title = GameObject.Find("Title").guiTexture;
		title.pixelInset = new Rect(0,0,Screen.width/3.5f,Screen.width/9);
		
		backBtn = GameObject.Find("BackBtn").guiTexture;
		// Each size here, heights included, is Screen.width divided by a constant, so shapes keep
		// their ratio at any resolution; at 1280 wide the back button is 213 by 116.
		backBtn.pixelInset = new Rect(0, 0, Screen.width / 6, (Screen.width / 11));
		
		homeBtn = GameObject.Find("HomeBtn").guiTexture;
		homeBtn.pixelInset = new Rect(0,0,Screen.width/9.5f,Screen.width/10);
		
		lUnlockBtn = GameObject.Find("LUnlockBtn").guiTexture;
		// The two offer panels share one size, 284 by 400 at 1280 wide, and their buy buttons
		// share another, 213 by 91.
		lUnlockBtn.pixelInset = new Rect(0, 0, Screen.width / 4.5f, Screen.width / 3.2f);
		
		lUnlockBuyBtn = GameObject.Find("LUnlockBuyBtn").guiTexture;
		lUnlockBuyBtn.pixelInset = new Rect(0, 0, Screen.width / 6, Screen.width / 14);
		
		moregameBtn = GameObject.Find("MoreGameBtn").guiTexture;
		moregameBtn.pixelInset = new Rect(0,0,Screen.width/10,Screen.width/10);
		
		NAdsBtn = GameObject.Find("NoAdsBtn").guiTexture;
		NAdsBtn.pixelInset = new Rect(0, 0, Screen.width / 4.5f, Screen.width / 3.2f);
		
		NAdsBuyBtn = GameObject.Find("NoAdsBuyBtn").guiTexture;
		NAdsBuyBtn.pixelInset = new Rect(0, 0, Screen.width / 6, Screen.width / 14);
		
		soundBtn = GameObject.Find("SoundBtn").guiTexture;
		soundBtn.pixelInset = new Rect(0,0,Screen.width/10,Screen.width/10);
	
		boardBg = GameObject.Find("BoardBg").guiTexture;
		boardBg.pixelInset = new Rect(0, 0, Screen.width/2, Screen.width/3);	
		
		iTween.FadeTo(storeBg.gameObject,iTween.Hash("alpha", 1, "time",0.8f,"delay",0.1,"easetype", "easeOutQuint"));
		iTween.ScaleTo(storeBg.gameObject,iTween.Hash("x",0, "y",0,"time",0.8f,"delay",0.1,"easetype","easeOutQuint"));
		
		iTween.FadeTo(boardBg.gameObject,iTween.Hash("alpha", 1, "time",0.8f,"delay",0.1,"easetype", "easeOutQuint"));
		iTween.ScaleTo(boardBg.gameObject,iTween.Hash("x", 0, "y",0,"time",0.8f,"delay",0.1,"easetype","easeOutQuint"));

		// The offers and their buy buttons all start after 0.8 seconds and move for 0.4 seconds.
		// The title leads at 0.5 seconds, then sound at 0.9, home at 1, more games at 1.1 and back
		// at 1.2.
		iTween.MoveTo(NAdsBtn.gameObject, iTween.Hash("x", _noAdsPos.x, "y", _noAdsPos.y, "time",0.4,"delay",0.8,"esetype",  "easeOutQuint"));
		iTween.MoveTo(lUnlockBtn.gameObject, iTween.Hash("x", _uLockPos.x, "y", _uLockPos.y, "time",0.4,"delay",0.8,"esetype",  "easeOutQuint"));
		iTween.MoveTo(NAdsBuyBtn.gameObject, iTween.Hash("x", _noAdsBuyPos.x, "y", _noAdsBuyPos.y, "time",0.4,"delay",0.8,"esetype",  "easeOutQuint"));
		iTween.MoveTo(lUnlockBuyBtn.gameObject, iTween.Hash("x", _uLockBuyPos.x, "y", _uLockBuyPos.y, "time",0.4,"delay",0.8,"esetype",  "easeOutQuint"));

		iTween.MoveTo(title.gameObject, iTween.Hash("x", _titlePos.x, "y", _titlePos.y, "time",0.4,"delay",0.5,"esetype",  "easeOutQuint"));
		iTween.MoveTo(homeBtn.gameObject, iTween.Hash("x", _homePos.x, "y", _homePos.y, "time",0.4,"delay",1,"esetype",  "easeOutQuint"));
		iTween.MoveTo(moregameBtn.gameObject, iTween.Hash("x", _morePos.x, "y", _morePos.y, "time",0.4,"delay",1.1,"esetype",  "easeOutQuint"));
		iTween.MoveTo(soundBtn.gameObject, iTween.Hash("x", _soundPos.x, "y", _soundPos.y, "time",0.4,"delay",0.9,"esetype",  "easeOutQuint"));
		iTween.MoveTo(backBtn.gameObject, iTween.Hash("x", _backPos.x, "y", _backPos.y, "time",0.4,"delay",1.2,"esetype",  "easeOutQuint"));
		
		
		
	}
	
	void Update () 
	{
		
	}
}
