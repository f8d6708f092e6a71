/*
 * Shows a loading background while watching the stream progress of the level named by levelName,
 * then loads that level. Start shows an ad when an ads manager instance exists, stretches menuBg
 * over the whole screen, and fades and scales it with iTween. Update polls the progress every
 * frame and, once it reports 1, starts the wait coroutine, which pauses two seconds before calling
 * Application.LoadLevel.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour
{
	public static int getLevelName;
	/// <summary>
	/// Public and static, so another script can set the target level before this scene starts; the
	/// value here is only the default.
	/// </summary>
	public static string levelName = "Loading";
	private GUITexture bgtexture;
	Rect wheelPosition;
	Vector2 wheelCenter;
	private GUITexture loadingtext;
	private GUITexture title;
	private GUITexture TxtThree;
	private GUITexture backBtn;
	private GUITexture homeBtn;
	private GUITexture continueBtn;
	private GUITexture moregameBtn;
	private GUITexture bloodTitlePage;
	private GUITexture menuBg;
	private GUITexture menuScreenButtonStrip;
	private GUITexture downStrip;
	float angle = 10;
	Vector2 deltaPivot = Vector2.zero;
	Vector3 _homePos =new Vector3(0f,0.9f,6f);
	Vector3 _backPos =new Vector3(0f,0f,5f);
	Vector3 _moreGamesPos=new Vector3(0.865f, 0.91f, 10f);
	Vector3 _continuePos =new Vector3(0.82f,0f,5f);
	Vector3 _wheelPos =new Vector3(0.4f, 1.2f, 6f); 
	float min;
	
	void Start ()
	{
		if(OBMENOAdsManager.Instance)
		   OBMENOAdsManager.Instance.ShowAd(GameState.OTHERS);

		
		menuBg = GameObject.Find("menuBg").guiTexture;
		menuBg.pixelInset = new Rect(0.0f,0.0f,Screen.width,Screen.height);
		iTween.FadeTo(menuBg.gameObject, iTween.Hash("alpha", 1,"time",0.8f,"delay",0.1,"easetype", "easeOutQuint"));
		iTween.ScaleTo(menuBg.gameObject, iTween.Hash("x",0,"y",0,"time",0.8f,"delay",0.1,"easetype", "easeOutQuint"));
	}

	void Update ()
	{
		angle = angle + 100.0f * Time.deltaTime;
		float percent = Application.GetStreamProgressForLevel(levelName);
		// GetStreamProgressForLevel returns 0 to 1, so min rises from 0 to 1 on the first frame
		// and reaches 2 only when the level is fully streamed.
		if (min <= percent)
		    min += 1f;
		
		if(Application.GetStreamProgressForLevel(levelName) == 1 )
		{
			StartCoroutine(wait ());
		}
		if(Input.GetMouseButtonDown(0))
				MovingControls(Input.mousePosition);
	}
	
	void MovingControls(Vector2 position)
	{
	}

	void OnGUI() {
		
		Matrix4x4 svMat = GUI.matrix; // Save current matrix, 
		GUI.matrix = svMat;
	}
	
	IEnumerator wait(){
		// The two-second pause keeps the finished loading screen on view before the scene changes.
		yield return new WaitForSeconds(2);
		Application.LoadLevel (levelName);
	}
}
