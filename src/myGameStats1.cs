/*
 * Handles pause, fail and complete for the fight levels and schedules ads. Complete adds 1000 to
 * the score once and may raise the "unlockLevelsFight" count. After 3 s it shows Complete_Panel;
 * fail shows Fail_Panel after 3 s. One second after either panel, my1 shows a banner and at most
 * one interstitial until resumeWork resets Ads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using admob;
using Heyzap;
using UnityEngine.Advertisements;

public class myGameStats1 : MonoBehaviour {

	Animation PauseAnim;
	public GameObject Pause_panel;
	public GameObject Fail_Panel;
	public GameObject Complete_Panel;
	public bool flag;
	public static int dummy;
	public static int dummy2;
	public bool Ads;

	// Use this for initialization
	void Start () {
		Ads = false;
		dummy = 0;
		dummy2 = 0;
		flag = true;
		PauseAnim = Pause_panel.GetComponent<Animation>();

	}
	
	// Update is called once per frame
	void Update () {
		


	}

	//-------------------- FUNCTIONS --------

	public void PauseWork(){
		
		Time.timeScale = 0.0001f;
		PauseAnim.Play ("pauseStory");
		// The speed of 10000 cancels the 0.0001 time scale, so the pause animation plays at about
		// normal rate while gameplay is nearly frozen.
		PauseAnim ["pauseStory"].speed = 10000f;
		AudioListener.volume = 0;

		// The delay is about 2.5 s of real time at the reduced scale (0.00025 / 0.0001).
		Invoke ("my1", 0.00025f);




	}
	public void resumeWork(){
		Time.timeScale = 1f;
		PauseAnim.Play ("resumeStory");
		AudioListener.volume = menuScr.soundVal;

		if (PlayerPrefs.GetInt("ADSUNLOCK")==0){
			Admob.Instance ().showBannerRelative (AdSize.Banner,AdPosition.TOP_RIGHT,0, "defaultBanner");
		}

		Ads = false;
		// Resuming before the delay ends cancels the pending ad; resetting Ads allows another
		// interstitial later.
		CancelInvoke ("my1");
	}
	public void failWork(){
		Invoke ("do1", 3f);
	}
	public void completeWork(){
		



		// flag keeps repeated completion calls from adding the score or the unlock twice.
		if (flag == true) {
			PlayerPrefs.SetInt ("score", (PlayerPrefs.GetInt ("score") + 1000));

			// The comparison is against "levelName", not "levelName1". Only beating the next
			// locked level counts: a count of 4 with level "5" raises it to 5.
			if (PlayerPrefs.GetString ("levelName") == (PlayerPrefs.GetInt ("unlockLevelsFight") + 1).ToString ()) {
				PlayerPrefs.SetInt ("unlockLevelsFight", PlayerPrefs.GetInt ("unlockLevelsFight") + 1);
			} 
			Invoke ("do2", 3);






			flag = false;


		}




	}
	public void do1(){
		
		Fail_Panel.SetActive (true);	
		Invoke("my1",1f);

	}
	public void do2(){
		
		Complete_Panel.SetActive (true);	
		Invoke("my1",1f);

	}
	void my1(){
		if (PlayerPrefs.GetInt("ADSUNLOCK")==0){
			Admob.Instance ().showBannerRelative (AdSize.MediumRectangle,AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
			// Ads is set even when no network had an ad ready, so a second my1 only shows the
			// banner.
			if (Ads == false) {


				if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				} else if (HZInterstitialAd.IsAvailable ()) {
					HZInterstitialAd.fetch ();
					HZInterstitialAd.show ();
				} else if (Admob.Instance ().isInterstitialReady ()) {
					Admob.Instance ().showInterstitial ();
					Admob.Instance ().loadInterstitial ();
				}

				Ads = true;
			} 
		}
		
	}

	public void restart(){
		Application.LoadLevel (Application.loadedLevel);
	}
	public void home(){
		Application.LoadLevel ("Menu");
		dummy2 = 1;
	}

	public void next(){
		SceneManager.LoadScene (0);
		dummy = 1;

		print( "A");


	}
}
