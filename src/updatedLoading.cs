/*
 * Picks the next screen after a delay. If either stats class has dummy set to 1, the fight or
 * story level opens after 4 seconds, depending on the "Mode" pref. Otherwise the menu opens after
 * 8 seconds. The splash video is also skipped when any dummy flag is set. Each do method turns off
 * this loading object and turns on its target.
 */
using UnityEngine;
using admob;



public class updatedLoading : MonoBehaviour {

	public GameObject menuCanvas;
	public GameObject levelStory;
	public GameObject levelFight;
	public GameObject splashVideo;
	public GameObject loadingPanel;
	public GameObject sound;

	void Awake () {
		// Normal time is restored first because the Invoke delays below run on scaled time and
		// would never fire if an earlier screen left time paused.
		Time.timeScale = 1;
		AudioListener.volume = 1;

		if ((myGameStats.dummy == 1) || (myGameStats1.dummy == 1)) {
			
			if (PlayerPrefs.GetString ("Mode") == "Fight") {

				Invoke ("do2", 4);
			}

			if (PlayerPrefs.GetString ("Mode") == "Story") {

				Invoke ("do3", 4);
			}
		} else {

			// When dummy is set but Mode is neither "Fight" nor "Story", no transition is
			// scheduled at all.
			Invoke ("do1", 8);

		}
		if ((myGameStats.dummy2 == 1) || (myGameStats1.dummy2 == 1) || (myGameStats.dummy == 1) || (myGameStats1.dummy == 1)) {

			splashVideo.SetActive (false);
			loadingPanel.SetActive (true);
			sound.SetActive (true);

		}



		


	}

	void Start () {

		// GetInt returns 0 for a missing key, so the banner shows until ADSUNLOCK is saved as a
		// nonzero value.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			Admob.Instance ().showBannerRelative (AdSize.MediumRectangle, AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
		
		}

	}

	void Update () {
		
	}

	void do1(){
		gameObject.SetActive (false);
		menuCanvas.SetActive (true);
	}

	void do2(){

		gameObject.SetActive (false);
		levelFight.SetActive (true);
	}
	
	void do3(){

		gameObject.SetActive (false);
		levelStory.SetActive (true);
	}
}
