using UnityEngine;

public class helicopterStaticWheel : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// 5 degrees per frame, not per second, so the spin follows frame rate: 300 degrees a
		// second at 60 fps.
		transform.Rotate(0f, 5f, 0f);
		
	}
}
