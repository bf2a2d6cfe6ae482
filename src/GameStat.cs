/*
 * Handles the pause, fail and complete flow inside a level. Start and resume set the volume from
 * the "sound" preference and run time at normal speed, while pause freezes time and mutes.
 * Complete and failed each show their panel after a two-second delay. The home, restart and next
 * buttons each load a scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameStat : MonoBehaviour {

	public GameObject pause_Panel;
	public GameObject failed_Panel;
	public GameObject complete_Panel;


	public Slider mySlider;
	public GameObject camScr;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetString ("sound") == "off") {
			AudioListener.volume = 0;
		} else {
			AudioListener.volume = 1;
		}




		Time.timeScale = 1;


	}

	// Update is called once per frame
	void Update () {
	
	}

	public void pause(){
		AudioListener.volume = 0;

		// A time scale of 0 freezes scaled time until resume sets it back to 1.
		Time.timeScale = 0;
		pause_Panel.SetActive (true);
		print ("Paused");


	}

	public void complete(){

		PlayerPrefs.SetInt ("score", 500);
		// Invoke counts scaled time, so if the game is paused before the two seconds pass, the
		// panel waits until play resumes.
		Invoke ("myFun", 2f);

		// Each completion adds one to the stored value; a missing key reads as 0, so the first
		// completion stores 1.
		PlayerPrefs.SetInt ("unlockLevels", PlayerPrefs.GetInt ("unlockLevels")+1);
	}

	public void failed(){

		Invoke ("myFun2", 2f);
	}

	public void resume(){

		if (PlayerPrefs.GetString ("sound") == "off") {
			AudioListener.volume = 0;
		} else {
			AudioListener.volume = 1;
		}
		Time.timeScale = 1;
		pause_Panel.SetActive (false);
	}

	public void home(){

	
		Application.LoadLevel ("Main Menu");

	}

	public void restart(){

		Application.LoadLevel(Application.loadedLevel);
	}

	public void next(){
		Application.LoadLevel ("Level Selection");

	}

	void myFun(){
		complete_Panel.SetActive (true);
	}

	void myFun2(){
		failed_Panel.SetActive (true);
	}

}
