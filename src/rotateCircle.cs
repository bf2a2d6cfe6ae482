using UnityEngine;

public class rotateCircle : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Rotation is per frame, so its speed depends on the frame rate.
		transform.Rotate(0f,0f,-5f);

	}
}
