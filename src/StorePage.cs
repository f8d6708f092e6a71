/*
 * Drives the in-app purchase store screen. Start rescales every GUITexture through
 * ScaleController, animates most of them into place with iTween, hides the no-ads buy button when
 * that purchase is already recorded in PlayerPrefs, and listens for GoogleIAB purchase failures.
 * On each left mouse press, MovingControls hit-tests the press against the buttons' screen
 * rectangles to return to the menu, start a GoogleIAB purchase for one of three SKUs, or show the
 * more-games ad, while onTimeclick gates the purchase buttons.
 */
using UnityEngine;

public class StorePage : MonoBehaviour {
	
	public GUITexture backBtn;
	public GUITexture homeBtn;
	public GUITexture moregameBtn;

	private Vector3 	homeBtnPos;
	private Vector3 	backBtnPos;
	private Vector3 	moregameBtnPos;

	public GUITexture upperStrip;
	public GUITexture lowerStrip;
	public GUITexture line1;
	public GUITexture line2;
	public GUITexture line3;

	public GUITexture NoAds;
	public GUITexture uLGuns;
	public GUITexture ulLevelGuns;

	public GUITexture NAdsBuyBtn;
	public GUITexture unlockGunsBuyBtn;
	public GUITexture levelandGunUnlockBuyBtn;

	public GUITexture storeBg;
	public GUITexture title;
	public GUITexture boardBg;

	public Texture[] gunTitlesArray;



	private Vector3 	NAdsBuyBtnPos;
	private Vector3 	unlockGunsBuyBtnPos;
	private Vector3 	levelandGunUnlockBuyBtnPos;

	private Vector3 	homePos;
	private Vector3 	backPos;
	private Vector3 	boardPos;

	/// <summary>
	/// Must be false for a buy button to start a purchase; Start and purchaseFailedEvent set it
	/// back to false.
	/// </summary>
	private bool 		onTimeclick = false;
	private bool 		mgamesclicked = false;

	void Start () {
        Screen.fullScreen = true;
        
		//Frame Sizes

		SetToScaleController(backBtn);
		SetToScaleController(homeBtn);
		SetToScaleController(moregameBtn);

		SetToScaleController(NoAds);
		SetToScaleController(uLGuns);
		SetToScaleController(ulLevelGuns);
		SetToScaleController(NAdsBuyBtn);
		SetToScaleController(unlockGunsBuyBtn);
		SetToScaleController(levelandGunUnlockBuyBtn);

		SetToScaleController(storeBg);
		SetToScaleController(title);

		SetToScaleController(boardBg);

		SetToScaleController(upperStrip);
		SetToScaleController(lowerStrip);
		SetToScaleController(line1);
		SetToScaleController(line2);
		SetToScaleController(line3);

		// The iTween x and y targets are viewport coordinates from 0 to 1, so 0.9, 0.91 lands near
		// the top-right corner; each tween pair waits 0.6 s, then fades to half alpha in 0.09 s
		// and slides in over 0.5 s.
		iTween.FadeTo 	(moregameBtn.gameObject, iTween.Hash("alpha",0.5,"time",0.09,"delay",0.6,"easetype","easeInQuad"));
		iTween.MoveTo 	(moregameBtn.gameObject, iTween.Hash("x",0.9,"y",0.91,"time",0.5, "delay",0.6,"easetype","easeOutExpo"));

		iTween.FadeTo 	(homeBtn.gameObject, iTween.Hash("alpha",0.5,"time",0.09,"delay",0.6,"easetype","easeInQuad"));
		iTween.MoveTo 	(homeBtn.gameObject, iTween.Hash("x",0.03,"y",0.91,"time",0.5, "delay",0.6,"easetype","easeOutExpo"));

		iTween.FadeTo 	(NoAds.gameObject, iTween.Hash("alpha",0.5,"time",0.09,"delay",0.6,"easetype","easeInQuad"));
		iTween.MoveTo 	(NoAds.gameObject, iTween.Hash("x",0.2,"y",0.32,"time",0.5, "delay",0.6,"easetype","easeOutExpo"));

		iTween.FadeTo 	(NAdsBuyBtn.gameObject, iTween.Hash("alpha",0.5,"time",0.09,"delay",0.6,"easetype","easeInQuad"));
		iTween.MoveTo 	(NAdsBuyBtn.gameObject, iTween.Hash("x",0.26,"y",0.3,"time",0.5, "delay",0.6,"easetype","easeOutExpo"));


		// These two are only faded, not moved, so they keep their scene positions; the 0.9 s
		// bounce fades start at 0.4 s and 0.6 s.
		iTween.FadeTo 	(uLGuns.gameObject, iTween.Hash("alpha",0.5,"time",0.9,"delay",0.4,"easetype","easeOutBounce"));
		iTween.FadeTo 	(unlockGunsBuyBtn.gameObject, iTween.Hash("alpha",0.5,"time",0.9,"delay",0.6,"easetype","easeOutBounce"));


		iTween.FadeTo 	(ulLevelGuns.gameObject, iTween.Hash("alpha",0.5,"time",0.09,"delay",0.6,"easetype","easeInQuad"));
		iTween.MoveTo 	(ulLevelGuns.gameObject, iTween.Hash("x",0.66,"y",0.32,"time",0.5, "delay",0.6,"easetype","easeOutExpo"));

		iTween.FadeTo 	(levelandGunUnlockBuyBtn.gameObject, iTween.Hash("alpha",0.5,"time",0.09,"delay",0.6,"easetype","easeInQuad"));
		iTween.MoveTo 	(levelandGunUnlockBuyBtn.gameObject, iTween.Hash("x",0.72,"y",0.3,"time",0.5, "delay",0.6,"easetype","easeOutExpo"));
		
		// Hiding the no-ads button here also blocks its purchase, because the buy check in
		// MovingControls requires the button to be active in the hierarchy.
		checkLocks();
		GoogleIAB.purchaseFailedEvent += purchaseFailedEvent;

		onTimeclick = false;
	}

	void checkLocks () {
		

		// Only the exact string "true" hides the button; any other stored value, or a missing key,
		// leaves it visible.
		if (PlayerPrefs.GetString(GameEnums.NoAdsDone) == "true") {
			NAdsBuyBtn.gameObject.SetActive(false);
		}
	}


	/// <summary>
	/// Handler for the GoogleIAB purchase failure event; it ignores the error text and code and
	/// only clears onTimeclick so the buy buttons accept presses again.
	/// </summary>
	private void purchaseFailedEvent(string error, int errorCode) {
		
		onTimeclick = false;
	}
	private void queryInventoryFailedEvent(string error) {
		

	}
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			MovingControls(Input.mousePosition);
		}
	}
	void MovingControls (Vector2 position) {
		// Input.mousePosition and GetScreenRect are both in screen pixels, so the press is tested
		// directly against each button's rectangle.
		if (backBtn.GetScreenRect ().Contains (position) || homeBtn.GetScreenRect ().Contains (position)) {

			Application.LoadLevel ("MenuPage");
		}

		if (NAdsBuyBtn.GetScreenRect ().Contains (position) && !onTimeclick && NAdsBuyBtn.gameObject.activeInHierarchy) {
			// The three buy buttons map in order to allSkus entries 0, 1 and 2.
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[0]);
		}
		if (unlockGunsBuyBtn.GetScreenRect ().Contains (position) && !onTimeclick && levelandGunUnlockBuyBtn.gameObject.activeInHierarchy) {
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[1]);
		}
		if (levelandGunUnlockBuyBtn.GetScreenRect ().Contains (position) && !onTimeclick && levelandGunUnlockBuyBtn.gameObject.activeInHierarchy) {
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[2]);
		}

		if(moregameBtn.GetScreenRect().Contains(position)){

			// The Unity object test skips the call when no ads manager instance exists or it has
			// been destroyed.
			if (OBMENOAdsManager.Instance)
				OBMENOAdsManager.Instance.ShowMoreGames();
		}
	}
	/// <summary>
	/// Rebuilds the pixel inset with a zero offset from the texture's current width and height,
	/// passing them through ScaleController.scaledRect.
	/// </summary>
	void SetToScaleController (GUITexture guiObject) {

		guiObject.pixelInset = ScaleController.scaledRect(0f,0f, guiObject.gameObject.guiTexture.pixelInset.width, guiObject.gameObject.guiTexture.pixelInset.height);
	}

	}
