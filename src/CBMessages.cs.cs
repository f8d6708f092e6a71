/*
 * Unity component whose showInterstitial only writes a fixed debug log line.
 */
using UnityEngine;
using P31.RestKit;

public class CBMessages : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}

	public void showInterstitial ()
	{
		Debug.Log ("renlatia chartboost showInterstitial");
	}
}
