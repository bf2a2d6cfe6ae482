using UnityEngine;

public class onBikeDropButton : MonoBehaviour {

	public GameObject bikeDropButton;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Arriving at the stop point shows the drop button and freezes the bike's physics.
	/// </summary>
	void OnTriggerEnter(Collider obj){
		if (obj.gameObject.tag == "stopPointforBike") {
			bikeDropButton.SetActive (true);
			gameObject.GetComponent<Rigidbody> ().isKinematic = true;
		}
	}
}
