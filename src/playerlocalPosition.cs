/*
 * Before other scripts' Start runs, places the player, and on some levels the bike, at fixed local
 * positions chosen by the "levelName1" preference. Levels "2" and "4" also turn the player about
 * the y axis. Level "8" and any unlisted value leave the positions set in the scene.
 */
using UnityEngine;

public class playerlocalPosition : MonoBehaviour {

	public GameObject player;
	public GameObject bike;
	// Use this for initialization
	void Awake () {
		if (PlayerPrefs.GetString ("levelName1") == "1") {
			// Local positions are relative to the parent, so these values hold only under the
			// scene's existing hierarchy.
			bike.transform.localPosition = new Vector3 (-38.05f, 0.66f, 78.18f);
			player.transform.localPosition = new Vector3 (-97.29f, 1.01f, -60.78f);
		}

		if (PlayerPrefs.GetString ("levelName1") == "2") {

			player.transform.localPosition = new Vector3 (-55.2f, 1.022552f, 7.37f);
			// Rotate adds to the current rotation rather than setting it, so the final facing
			// depends on the player's rotation in the scene.
			player.transform.Rotate (0, -146f, 0);

		}

		if (PlayerPrefs.GetString ("levelName1") == "3") {
			bike.transform.localPosition = new Vector3 (-64.4f, 0.66f, 50.12f);
			player.transform.localPosition = new Vector3 (-140.1f, 0.98f, -85f);

		}
		if (PlayerPrefs.GetString ("levelName1") == "4") {

			player.transform.localPosition = new Vector3 (-26.157f,5.75f, -7.929f);
			player.transform.Rotate (0, -227.741f, 0);

		}

		if (PlayerPrefs.GetString ("levelName1") == "5") {


			player.transform.localPosition = new Vector3 (-57.1680f, 8.480011f, -53.462f);


		}

		if (PlayerPrefs.GetString ("levelName1") == "6") {

			player.transform.localPosition = new Vector3 (-136.8818f, 0.980011f, -35.09595f);

		}


		if (PlayerPrefs.GetString ("levelName1") == "7") {

			// Level "7" reuses level 1's player spot but puts the bike at the parent's origin
			// height-adjusted by 0.66.
			bike.transform.localPosition = new Vector3 (0, 0.66f, 0);
			player.transform.localPosition = new Vector3 (-97.29f, 1.01f, -60.78f);

		}


		if (PlayerPrefs.GetString ("levelName1") == "8") {

		
		}

	}

	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}
}
