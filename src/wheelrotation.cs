using UnityEngine;

public class wheelrotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Fixed 10 degrees per frame about X, so spin speed follows frame rate.
		transform.Rotate(10,0,0);
	}
}
