/*
 * Works as a mission-select screen: the background fills the screen, and a click on the mission
 * button stores levelNum in Status.currentlevel, sets Loading.levelName to "level" plus levelNum
 * (for example "level5") and loads the Loading scene.
 */
using UnityEngine;

public class SavingMission : MonoBehaviour {
	
	private GUITexture aMission;
	private GUITexture sMissionBtn;
	public int levelNum;
	
	// Use this for initialization
	void  Start (){
		aMission = GameObject.Find("AMissionBg").guiTexture;
		aMission.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		
		sMissionBtn = GameObject.Find("SMissionBtn").guiTexture;
		sMissionBtn.pixelInset = new Rect(0, 0, Screen.width / 5.5f, (Screen.width / 13.5f));
	}
	
	// Update is called once per frame
	void  Update (){
	   if( Input.GetMouseButtonDown (0)  ){
		     MovingControls( Input.mousePosition  );
	   }
	}
	
	void  MovingControls ( Vector2 position   ){
		if (sMissionBtn.GetScreenRect().Contains(position) ){
			
			Loading.levelName  =  "level"+levelNum;
			Status.currentlevel = levelNum;
			
			Application.LoadLevel("Loading");
			
			
		
		}
	}
}
