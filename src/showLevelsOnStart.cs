/*
 * In Awake, activates one level object chosen by the "levelName1" preference. Value "n" maps to
 * levels[n - 1], from "1" as levels[0] to "10" as levels[9]. Any other stored value activates
 * nothing.
 */
using UnityEngine;

public class showLevelsOnStart : MonoBehaviour {

	public GameObject[] levels;
	// Use this for initialization
	void Awake () {
		if (PlayerPrefs.GetString ("levelName1") == "1") {
			// Each value reads a fixed index, so the array order set in the inspector must match
			// the level numbers.
			levels [0].SetActive (true);
		}
		if (PlayerPrefs.GetString ("levelName1") == "2") {
			levels [1].SetActive (true);
		}
		if (PlayerPrefs.GetString ("levelName1") == "3") {
			levels [2].SetActive (true);
		}
		if (PlayerPrefs.GetString ("levelName1") == "4") {
			levels [3].SetActive (true);
		}
		if (PlayerPrefs.GetString ("levelName1") == "5") {
			levels [4].SetActive (true);
		}
		if (PlayerPrefs.GetString ("levelName1") == "6") {
			levels [5].SetActive (true);
		}
		if (PlayerPrefs.GetString ("levelName1") == "7") {
			levels [6].SetActive (true);
		}
		if (PlayerPrefs.GetString ("levelName1") == "8") {
			levels [7].SetActive (true);
		}
		if (PlayerPrefs.GetString ("levelName1") == "9") {
			levels [8].SetActive (true);
		}
		// A stored "10" needs at least ten entries; a shorter array throws
		// IndexOutOfRangeException here.
		if (PlayerPrefs.GetString ("levelName1") == "10") {
			levels [9].SetActive (true);
		}


	}

	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}
}
