/*
 * Runs the dialogue intro. Start hides one of two canvases and shows the hulk box. do3, which
 * typeMyText calls when the last box finishes typing, hides this object and shows the hidden
 * canvas again. For levelName1 "1", "3", "7" and "9" the bike canvas is hidden; every other value
 * hides the fight canvas.
 */
using UnityEngine;

public class startDilogue : MonoBehaviour {

	public GameObject hulkBox;
	public GameObject spiderBox;
	public GameObject superBox;
	public GameObject fightingAssets;
	public GameObject bikeAssets;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetString ("levelName1") != "3"&&PlayerPrefs.GetString ("levelName1") != "7"&&PlayerPrefs.GetString ("levelName1") != "1"&&PlayerPrefs.GetString ("levelName1") != "9") {
			// Disabling only the Canvas component hides the UI while its object and scripts stay
			// active.
			fightingAssets.GetComponent<Canvas> ().enabled = false;
		}
		// This condition is the exact negation of the one above, so exactly one canvas is hidden.
		if (PlayerPrefs.GetString ("levelName1") == "3"||PlayerPrefs.GetString ("levelName1") == "7"||PlayerPrefs.GetString ("levelName1") == "1"||PlayerPrefs.GetString ("levelName1") == "9") {
			bikeAssets.GetComponent<Canvas> ().enabled = false;
		}

		// Showing the hulk box starts the typeMyText chain that ends in do3.
		hulkBox.SetActive (true);

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void do1(){
		hulkBox.SetActive (false);
		spiderBox.SetActive (true);
	}
	void do2(){
		spiderBox.SetActive (false);
		superBox.SetActive (true);
	}


	public void do3(){
		// Uses the same level checks as Start, so the canvas that was hidden is the one shown
		// again.
		gameObject.SetActive (false);
		if (PlayerPrefs.GetString ("levelName1") != "3"&&PlayerPrefs.GetString ("levelName1") != "7"&&PlayerPrefs.GetString ("levelName1") != "1"&&PlayerPrefs.GetString ("levelName1") != "9") {
			fightingAssets.GetComponent<Canvas> ().enabled = true;
		}
		if (PlayerPrefs.GetString ("levelName1") == "3"||PlayerPrefs.GetString ("levelName1") == "7"||PlayerPrefs.GetString ("levelName1") == "1"||PlayerPrefs.GetString ("levelName1") == "9") {
			bikeAssets.GetComponent<Canvas> ().enabled = true;
		}
	}
}
