using UnityEngine;

public class onDilogBoxForLevel3 : MonoBehaviour {

	public GameObject dilogueImage;
	// Use this for initialization
	void Start () {
		// Delays the dialogue image by 1 s after the scene starts.
		Invoke ("onDilogue", 1f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void onDilogue(){
		dilogueImage.SetActive (true);
	}

}
