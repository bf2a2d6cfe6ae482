using UnityEngine;

/// <summary>
/// Removes its own object 0.8 seconds after it starts, so a spawned click sound does not linger in
/// the scene.
/// </summary>
public class DestroyClickSound : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("do1", 0.8f);
	}
	
	// Update is called once per frame
	void Update () {

	}

	void do1(){

		Destroy (gameObject);
	}


}
