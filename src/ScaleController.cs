using UnityEngine;

/// <summary>
/// Scales a rect authored for a screen 1280 wide to the screen's width, as
/// guiControl.buttoncalculations does.
/// </summary>
public class ScaleController {

	public static Rect scaledRect (float x, float y, float width, float height) {
		float scale = Screen.width / 1280f;
		return new Rect(x * scale, y * scale, width * scale, height * scale);
	}
}
