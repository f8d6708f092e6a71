/*
 * Runs the gun selection screen shown before a mission. Start finds each GUITexture by name,
 * rescales it through ScaleController, slides the top bar, next button, gun strip and scroll
 * button in with iTween, and shows only the first gun's info panel. Scrolling right lowers
 * clickCount and raises gunPosIndex, and -clickCount is read as the selected gun index from 0 to
 * 4. Each frame Update checks that index against the unlocked-gun count in PlayerPrefs, shows or
 * hides the lock and unlock message, saves the selected gun as active and dims the next button
 * when locked, which MovingControls reads before loading the mission.
 */
using UnityEngine;

public class UpgradePage : MonoBehaviour {

	GUITexture 	nextBtn;

	GUITexture 	homeBtn;

	GUITexture 	lUnlockBtn;
	GUITexture 	lUnlockBuyBtn;
	GUITexture 	moregameBtn;
	GUITexture 	storebtn;
	GUITexture 	soundBtn;

	GUITexture 	storeBg;
	GUITexture 	title;

	GUITexture 	boardBg;
	GUITexture	lock2;

	GUITexture 	gunTitle;

	public Texture[] 	gunTitlesArray;
	public Texture[]	gunUnlockMessage;


	GUITexture	Gun1;
	GUITexture	Gun2;
	GUITexture	Gun3;
	GUITexture	Gun4;
	GUITexture	Gun5;

	GUITexture 	gun1Info;
	GUITexture 	gun2Info;
	GUITexture 	gun3Info;
	GUITexture 	gun4Info;
	GUITexture 	gun5Info;

	GUITexture	ScrollNextBtn;
	GUITexture	ScrollPrewBtn;

	GUITexture	settingsBtn;
	GUITexture	upperStrip;
	GUITexture	lowerStrip;

	
	GUITexture 	achieveMentsBtn;
	

	
	GameObject 	Guns;
	
	/// <summary>
	/// Target x positions of the Guns object for each gun, filled in Start as 0, -20, -40, -60 and
	/// -80 by stepping down by increase.
	/// </summary>
	private float[]	gunsPosArray;
	private int 	totalGuns = 5;
	private int		increase = 20;
	
	GUITexture 	gunMessage;
	private bool onTimeclick = false;
	
	/// <summary>
	/// Starts at 0 for the first gun and drops by one per scroll to the next gun; its negation
	/// indexes the lock checks in Update, gunUnlockMessage and gunTitlesArray.
	/// </summary>
	private int clickCount =0;
	/// <summary>
	/// Index into gunsPosArray and gunInfoArray; it only changes when the strip tween actually
	/// runs.
	/// </summary>
	private int gunPosIndex =0;

	private Vector3	_menuPos = new Vector3(0, 0, 1);
	private Vector3	_titlePos = new Vector3(0.39f, 0.8f, 2);
	private Vector3 	_GunsPos;
	private Vector3 _settingsPos;

	private Vector3 	_Storepos;
	private Vector3	_soundPos;
	private Vector3	_morePos;
	private Vector3	_backPos;
	private Vector3 	_GunTitlePos;
	private Vector3 	_achievementsPos;

	private Vector3		_healthBarPos;
	private Vector3		_healthProgBarPos;

	private Vector3 _ScrollNextBtnPos;
	private Vector3 	_ScrollPrewBtnPos;

	
	private Vector3 _noAdsPos = new Vector3(0.27f,0.22f,6);
	private Vector3 _uLockPos = new Vector3(0.495f,0.22f,6);

	private Vector3 _noAdsBuyPos = new Vector3(0.3f,0.16f,7);
	private Vector3 _uLockBuyPos = new Vector3(0.522f,0.16f,7);
	
	private Vector3 _nextBtnPos;

	private Vector3 _homePos = new Vector3(0, 0.9f, 5);
	private Vector3 _boardPos = new Vector3(0.2f,0.2f, 1);

	private GameObject[] gunInfoArray;


	// Use this for initialization
	void Start () {
		
		
		// A scene object named Guns must exist; its starting position is kept and reused as the
		// tween target below.
		Guns =  GameObject.Find("Guns");
		_GunsPos = Guns.transform.position;
		
		
		gunsPosArray = new float[totalGuns];
		gunsPosArray[0] = 0;
		gunsPosArray[1] = gunsPosArray[0] - increase;
		gunsPosArray[2] = gunsPosArray[1] - increase;
		gunsPosArray[3] = gunsPosArray[2] - increase;
		gunsPosArray[4] = gunsPosArray[3] - increase;
		
		
		gunInfoArray = new GameObject[totalGuns];


		lock2 = GameObject.Find("Lock2").guiTexture;
		SetToScaleController(lock2);

		gunTitle = GameObject.Find("GunTitle").guiTexture;
		SetToScaleController(gunTitle);
		
		gunMessage = GameObject.Find("UnlockMessage").guiTexture;
		SetToScaleController(gunMessage);
		gun1Info = GameObject.Find("gun1Info").guiTexture;
		gunInfoArray[0] = gun1Info.gameObject;
		SetToScaleController(gun1Info);
		gun2Info = GameObject.Find("gun2Info").guiTexture;
		gunInfoArray[1] = gun2Info.gameObject;
		SetToScaleController(gun2Info);
		gun3Info = GameObject.Find("gun3Info").guiTexture;
		gunInfoArray[2] = gun3Info.gameObject;
		SetToScaleController(gun3Info);
		gun4Info = GameObject.Find("gun4Info").guiTexture;
		gunInfoArray[3] = gun4Info.gameObject;
		SetToScaleController(gun4Info);
		gun5Info = GameObject.Find("gun5Info").guiTexture;
		gunInfoArray[4] = gun5Info.gameObject;
		SetToScaleController(gun5Info);
		
		
		title = GameObject.Find("Title").guiTexture;
		_titlePos = title.transform.position;
		SetToScaleController(title);

		nextBtn = GameObject.Find("NextBtn").guiTexture;
		SetToScaleController(nextBtn);

		
		homeBtn = GameObject.Find("HomeBtn").guiTexture;
		SetToScaleController(homeBtn);

		
		upperStrip = GameObject.Find("upperStrip").guiTexture;
		SetToScaleController(upperStrip);

		lowerStrip = GameObject.Find("lowerStrip").guiTexture;
		SetToScaleController(lowerStrip);

		moregameBtn = GameObject.Find("moreGames2").guiTexture;
		SetToScaleController(moregameBtn);

		
		ScrollNextBtn = GameObject.Find("ScrollNextBtn").guiTexture;
		SetToScaleController(ScrollNextBtn);
		_ScrollNextBtnPos = ScrollNextBtn.transform.position;
		
		ScrollPrewBtn = GameObject.Find("ScrollPrewBtn").guiTexture;
		SetToScaleController(ScrollPrewBtn);
		_ScrollPrewBtnPos = ScrollPrewBtn.transform.position;
		// Hidden at start because the first gun is selected and there is nothing before it.
		ScrollPrewBtn.gameObject.SetActive(false);

		   iTween.MoveTo(homeBtn.gameObject, iTween.Hash("x",0,"y",0.909,"time",0.4,"delay",0.8,"easetype","easeOutQuint"));
		   iTween.MoveTo(moregameBtn.gameObject, iTween.Hash("x",0.88,"y",0.909,"time",0.4,"delay",0.8,"easetype","easeOutQuint"));
		   iTween.MoveTo(nextBtn.gameObject, iTween.Hash("x",0.84,"y",0,"time",0.4,"delay",1.2,"easetype","easeOutQuint"));
		   iTween.MoveTo(Guns.gameObject, iTween.Hash("x",_GunsPos.x,"y",_GunsPos.y,"time",0.4,"delay",0.8,"easetype","easeOutQuint"));
		   iTween.MoveTo(ScrollNextBtn.gameObject, iTween.Hash("x",_ScrollNextBtnPos.x,"y",_ScrollNextBtnPos.y,"time",0.4,"delay",0.8,"easetype","easeOutQuint"));

		// Only the first info panel is visible at start, matching gunPosIndex 0.
		for(int i=0; i<gunInfoArray.Length; i++) {
			if(i == 0) {
				gunInfoArray[i].SetActive(true);
			} else {
				gunInfoArray[i].SetActive(false);
			}
		}
	}
	
	
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0))
		{
			print(PlayerPrefs.GetInt(GameEnums.unlockdGuns) + "Guns");
			MovingControls(Input.mousePosition);
			
			
		}
		// Each branch asks whether gun -clickCount is within the first unlockdGuns guns; e.g. with
		// clickCount -2 and two guns unlocked, the third branch fails (2 < 3), so the else shows
		// the lock and gunUnlockMessage[1].
		if(-clickCount == 0 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) >= 1) {
			lock2.gameObject.SetActive(false);
			gunMessage.guiTexture.enabled = false;
			// Runs every frame while this gun is selected and unlocked, so the saved active gun
			// follows the selection.
			PlayerPrefs.SetInt(GameEnums.currentGunActive,0);
		}else if(-clickCount == 1 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) >= 2) {
			lock2.gameObject.SetActive(false);
			gunMessage.guiTexture.enabled = false;
			
			PlayerPrefs.SetInt(GameEnums.currentGunActive,1);
		}else if(-clickCount == 2 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) >= 3) {
			lock2.gameObject.SetActive(false);
			gunMessage.guiTexture.enabled = false;
			
			PlayerPrefs.SetInt(GameEnums.currentGunActive,2);
		}else if(-clickCount == 3 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) >= 4) {
			lock2.gameObject.SetActive(false);
			gunMessage.guiTexture.enabled = false;
			
			PlayerPrefs.SetInt(GameEnums.currentGunActive,3);
		}else if(-clickCount == 4 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) >= 5) {
			lock2.gameObject.SetActive(false);
			gunMessage.guiTexture.enabled = false;
			
			PlayerPrefs.SetInt(GameEnums.currentGunActive,4);
		}else {
			lock2.gameObject.SetActive(true);
			// Messages are indexed by gun index minus one, so gun index 1 uses entry 0.
			gunMessage.guiTexture.texture = gunUnlockMessage[(-clickCount -1)];
			gunMessage.guiTexture.enabled = true;
		}
		
		
		
		// The next button's alpha carries the lock state: MovingControls loads NewMission only
		// when it is exactly 1, and since MovingControls runs earlier in Update, a press sees the
		// alpha set on the previous frame.
		if(lock2.gameObject.activeInHierarchy) {
			
			Color newColor = nextBtn.guiTexture.color;
			newColor.a = 0.2f;
			nextBtn.guiTexture.color = newColor;
		}else {
			
			Color newColor = nextBtn.guiTexture.color;
			newColor.a = 1.0f;
			nextBtn.guiTexture.color = newColor;
		}
		
		
	}
	void MovingControls (Vector2 position) {

		Rect r = homeBtn.GetScreenRect();
		if(r.Contains(position)){
			Application.LoadLevel("MenuPage");
		}
		Rect m = moregameBtn.GetScreenRect();
		if(m.Contains(position)){
			OBMENOAdsManager.Instance.ShowMoreGames();
		}
		Rect cr = ScrollPrewBtn.GetScreenRect();
		if(cr.Contains(position) && ScrollPrewBtn.gameObject.activeInHierarchy) {
			
			// Moves clickCount back toward 0; reaching 0 means the first gun is selected, which
			// hides this button below.
			clickCount++;
			ScrollNextBtn.gameObject.SetActive(true);
			Vector3 nextPos = Guns.transform.position;
			// The strip only moves back when it is not already at x 0; gunPosIndex is decremented
			// before the lookup, e.g. 2 becomes 1 and targets x -20.
			if(nextPos.x != 0) {
				if(clickCount == 0) {
					ScrollPrewBtn.gameObject.SetActive(false);
				}
	   			iTween.MoveTo(Guns, iTween.Hash("x",gunsPosArray[gunPosIndex-=1],"time",0.2));
				
				// Leaves only the info panel for the new gunPosIndex visible.
				for(int i=0; i<gunInfoArray.Length; i++) {
					if(i == gunPosIndex) {
						gunInfoArray[i].SetActive(true);
					} else {
						gunInfoArray[i].SetActive(false);
					}
				}
			}
		}
		if(ScrollNextBtn.GetScreenRect().Contains(position) && ScrollNextBtn.gameObject.activeInHierarchy) {
			// At clickCount -4 the fifth and last gun is selected, so the next-scroll button is
			// hidden.
			clickCount--;
			
			if(clickCount < totalGuns-1) {
				ScrollPrewBtn.gameObject.SetActive(true);
				if(clickCount == -4) {
					ScrollNextBtn.gameObject.SetActive(false);
				}
				// The pre-increment advances gunPosIndex before the lookup, e.g. from 0 to 1 moves
				// the strip to x -20 over 0.2 s.
				if(Guns.transform.position.x != -30) {
		   			iTween.MoveTo(Guns, iTween.Hash("x",gunsPosArray[gunPosIndex+=1],"time",0.2));
					
					for(int i=0; i<gunInfoArray.Length; i++) {
						if(i == gunPosIndex) {
							gunInfoArray[i].SetActive(true);
						} else {
							gunInfoArray[i].SetActive(false);
						}
					}
				}
				print("next Level ....");
			}
		}

		if(nextBtn.GetScreenRect().Contains(position)){
			
			// An exact comparison is used because Update assigns either 0.2 or 1.0 directly.
			if(nextBtn.guiTexture.color.a == 1.0f){
				
				Application.LoadLevel("NewMission");
			}
			
		}
		
		
		// Runs on every press after any scroll, so the title follows the new selection;
		// gunTitlesArray needs an entry for each of the five guns.
		gunTitle.guiTexture.texture = gunTitlesArray[-clickCount];
		
	}
	/// <summary>
	/// Rebuilds the pixel inset with a zero offset from the current width and height, passing them
	/// through ScaleController.scaledRect.
	/// </summary>
	void SetToScaleController (GUITexture guiObject) {
		
		guiObject.pixelInset = ScaleController.scaledRect(0f,0f, guiObject.gameObject.guiTexture.pixelInset.width, guiObject.gameObject.guiTexture.pixelInset.height);
	}
}
