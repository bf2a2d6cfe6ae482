using UnityEngine;

public class onHealthScript : MonoBehaviour {

     

	// Use this for initialization
	void Start () {
		// Health checking is switched on only after 5 s, giving a start-up grace period.
		Invoke ("do1", 5f);
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void do1(){
		gameObject.GetComponent<checkHealthForPlayer>().enabled=true;
	}
}
