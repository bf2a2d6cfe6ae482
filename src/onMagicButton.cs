using UnityEngine;

public class onMagicButton : MonoBehaviour {

	public GameObject magicButton;
	public countOfMagic scr;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// The button is visible only while at least one magic charge remains.
		if (scr.totalMagic>0) {
			magicButton.SetActive (true);
		} else {
			magicButton.SetActive (false);
		}
	}
}
