/*
 * Holds the main menu button handlers: scene navigation, a quit confirmation, and a sound toggle
 * stored in the "sound" preference, which the level scripts read when they start. Start resets the
 * time scale because a level can be left through home while paused at 0.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {

	public GameObject areYouSure;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		if (PlayerPrefs.GetString ("sound") == "off") {
			AudioListener.volume = 0;
		} else {
			AudioListener.volume = 1;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void play()
	{
		
		Application.LoadLevel ("Character Selection");
		Handheld.Vibrate ();

	}

	public void tutorial(){
		Application.LoadLevel ("Tutorial");
	}

	public void Rate()
	{
		Application.OpenURL ("");
		print ("Rate Us");
		Handheld.Vibrate ();

	}

	public void More()
	{
		Application.OpenURL ("");
		print ("More Games");
		Handheld.Vibrate ();

	}

	public void soundOff()
	{
		// The preference keeps the choice across scenes and sessions, and the volume change
		// applies it at once.
		PlayerPrefs.SetString ("sound", "off");
		AudioListener.volume = 0;
		Handheld.Vibrate ();

	}

	public void soundOn()
	{
		PlayerPrefs.SetString ("sound", "on");
		AudioListener.volume = 1;
		Handheld.Vibrate ();
	}

	public void quit()
	{
		// Quit only shows the confirmation; yes exits the application and no hides the
		// confirmation again.
		areYouSure.SetActive (true);
	}
	public void yes(){
		Application.Quit ();
	}
	public void no(){
		areYouSure.SetActive (false);
	}
}
