/*
 * A click inside this GUITexture swaps its texture to soundOn if it shows soundOff, and to
 * soundOff otherwise.
 */
using UnityEngine;

public class SpriteChanger : MonoBehaviour {
	
	public Texture soundOff;
	public Texture soundOn;
	
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			OnMouseButtonDown();
		}
	}
	
	void OnMouseButtonDown()
	{
		if(guiTexture.GetScreenRect().Contains(Input.mousePosition))
		{
			if(guiTexture.texture == soundOff)
			{
			guiTexture.texture = soundOn;
			}
			else
			{
				guiTexture.texture = soundOff;
			}
		}
	}
}
