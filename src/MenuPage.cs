/*
 * Sets up the main menu and turns clicks into actions. Start sizes the title, play and more-games
 * textures for the current screen, staggers their fade and scale tweens, and seeds saved progress
 * values. Start has to run before Update, because MovingControls reads the playBtn and mGamesBtn
 * fields that Start fills. A click on the play button loads UpgradePage, and a click on the
 * more-games button asks the ads manager to show more games.
 */
using UnityEngine;

public class MenuPage : MonoBehaviour {
    private GUITexture menuBg;
    private GUITexture menuBg1;
    private GUITexture title1;
    private GUITexture title2;
    private GUITexture playBtn;
    private GUITexture mGamesBtn;
    private GUITexture google;
    private GUITexture rateUs;
    private GUITexture menupath;
    private GUITexture dummymenu;
    private GUITexture TxtThree;
    private GUITexture bloodTitlePage;

    Vector3 _settingsPos; Vector3 _Title_Pos;

    /// <summary>
    /// This counter is static, so it keeps its value across scene loads, and Start adds one each
    /// time the menu opens.
    /// </summary>
    public static int showedtimes = 0;

    void Awake()
    {
        
    }
    void Start () {
   		showedtimes += 1;

		title1 = GameObject.Find("Title_1").guiTexture;
		_Title_Pos = title1.transform.position;
		// Both sides of the next inset are Screen.width divided by a guiControl value, so width
		// and height follow the screen width only. Those values are read right after the
		// buttoncalculations call for the same texture.
		guiControl.buttoncalculations (title1.gameObject.guiTexture.pixelInset.width,title1.gameObject.guiTexture.pixelInset.height,1280,480);
		title1.pixelInset = new Rect (0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
        
		playBtn = GameObject.Find("PlayBtn").guiTexture;
		guiControl.buttoncalculations (playBtn.gameObject.guiTexture.pixelInset.width,playBtn.gameObject.guiTexture.pixelInset.height,1280,352);
		playBtn.pixelInset = new Rect (0, 0,  Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);
		

		mGamesBtn = GameObject.Find("MGames").guiTexture;
		guiControl.buttoncalculations (mGamesBtn.gameObject.guiTexture.pixelInset.width,mGamesBtn.gameObject.guiTexture.pixelInset.height,1280,352);
		mGamesBtn.pixelInset = new Rect (0, 0, Screen.width /guiControl.ydashval,Screen.width /guiControl.zval);
		

		iTween.FadeTo(mGamesBtn.gameObject, iTween.Hash("alpha", 0.5,"time",0.09 ,"delay",0.7,"easetype", "easeInQuad"));
		iTween.ScaleTo(mGamesBtn.gameObject, iTween.Hash("x",0,"y",0, "time",0.2,"delay",0.7,"easetype", "easeOutBounce"));


		iTween.FadeTo(title1.gameObject, iTween.Hash("alpha", 0.5,"time",0.09 ,"delay",0.2,"easetype", "easeInQuad"));
		iTween.ScaleTo(title1.gameObject, iTween.Hash("x",0,"y",0, "time",0.2,"delay",0.2,"easetype", "easeOutBounce"));
		
		iTween.FadeTo(playBtn.gameObject, iTween.Hash("alpha", 0.5,"time",0.1 ,"delay",0.4,"easetype", "easeInQuad"));
		iTween.ScaleTo(playBtn.gameObject, iTween.Hash("x",0,"y",0, "time",0.15,"delay",0.4,"easetype", "easeOutBounce"));

		// Missing keys are seeded with 1 only on a first run, and existing values are left alone.
		// playerHealth below is different: it is reset to 100 on every menu visit.
		if(!PlayerPrefs.HasKey(GameEnums.TotalUnlockedMissions))
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 1);


        if (!PlayerPrefs.HasKey(GameEnums.unlockdGuns))
        {
			PlayerPrefs.SetInt(GameEnums.unlockdGuns, (int) 1);
        }
        PlayerPrefs.SetFloat(GameEnums.playerHealth, 100);
	}
	
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
			MovingControls(Input.mousePosition);
	}
	
	void MovingControls(Vector2 position)
	{
        // The play button also has to be active in the hierarchy, but the more-games check below
        // has no such condition.
        if (playBtn.GetScreenRect().Contains(position) && playBtn.gameObject.activeInHierarchy)
        {
            Application.LoadLevel("UpgradePage");
        }
        if (mGamesBtn.GetScreenRect().Contains(position))
        {
            OBMENOAdsManager.Instance.ShowMoreGames();
        }
	}
	

}                                     
