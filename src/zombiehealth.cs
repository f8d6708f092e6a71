using UnityEngine;

public class zombiehealth : MonoBehaviour {
	float times;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	times = Time.fixedTime;
	}

    void OnTriggerStay(Collider col)
    {
		if(col.gameObject.tag == "Enemy"){
			// Time.fixedTime advances in physics steps, so this holds only on steps landing on a
			// whole second.
			if(times%1 == 0){
				DummyTarget.health--;
			}
		}
    }
}
