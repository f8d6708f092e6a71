using UnityEngine;

public class SelfRemoveRigidBody : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// The first trigger contact removes the Rigidbody so physics stops driving this object. Later
	/// contacts find none.
	/// </summary>
	void  OnTriggerEnter (){
		if (gameObject.rigidbody)
			Destroy (gameObject.rigidbody);	
	}
}
