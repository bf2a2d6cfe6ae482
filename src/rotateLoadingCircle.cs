using UnityEngine;

public class rotateLoadingCircle : MonoBehaviour {

	public GameObject circle1;
	public GameObject circle2;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Only circle1 spins, by 5 degrees each frame.
		circle1.transform.Rotate(0f,0f,-5f);

	}
}
