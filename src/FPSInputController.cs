using UnityEngine;

/// <summary>
/// On the player. The pause button stops time and shows the pause page, which Pause closes.
/// </summary>
public class FPSInputController : MonoBehaviour {

	public static bool Gamepause;
	public static GameObject pPage;
	private GUITexture pauseBtn;

	void Start () {
		pauseBtn = GameObject.Find("PauseBtn").guiTexture;
		pPage = GameObject.Find("PausePage");
		pPage.SetActive(false);
	}

	void Update () {
		if (Input.GetMouseButtonDown(0) && !Gamepause && pauseBtn.GetScreenRect().Contains(Input.mousePosition)) {
			Time.timeScale = 0;
			Gamepause = true;
			pPage.SetActive(true);
		}
	}
}
