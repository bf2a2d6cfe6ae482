/*
 * Handles pause, fail and complete for the story levels and schedules ads. Complete adds 1000 to
 * the score once per scene and may raise the story unlock count. It shows complete_Scene after 3 s
 * and Complete_Panel 5 s later. Fail shows failure_Scene after 3 s and Fail_Panel 4 s later. Each
 * panel then calls my1 one second later, which shows a banner and at most one interstitial until
 * resumeWork clears Ads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using admob;
using Heyzap;
using UnityEngine.Advertisements;

public class myGameStats : MonoBehaviour {

	Animation PauseAnim;
	public GameObject Pause_panel;
	public GameObject Fail_Panel;
	public GameObject Complete_Panel;
	public GameObject failure_Scene;
	public GameObject complete_Scene;
	public bool flag;
	public bool Ads;
	public static int dummy=0;
	public static int dummy2;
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

		// The time scale is tiny but not 0, so the pause animation can still run. Its speed of
		// 10000 times 0.0001 gives about normal playback.
		Time.timeScale = 0.0001f;
		PauseAnim.Play ("pauseStory");
		PauseAnim ["pauseStory"].speed = 10000f;
		AudioListener.volume = 0;

		// At a 0.0001 time scale, 0.00025 s of scaled time is about 2.5 s of real time, so the ad
		// follows the pause animation.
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
		// Dropping a pending my1 means a quick resume skips the ad; clearing Ads lets the next my1
		// show an interstitial again.
		CancelInvoke ("my1");
	}


	public void failWork(){
		Invoke ("do1", 3f);
	}
	public void completeWork(){
		


		// flag limits the score and unlock change to a single run, even if completeWork is called
		// again.
		if (flag == true) {
			PlayerPrefs.SetInt ("score", (PlayerPrefs.GetInt ("score") + 1000));
		
			// The unlock count rises only when the level just played is the highest unlocked plus
			// one. For example, a stored count of 2 and levelName1 "3" gives 3; replaying level 1
			// changes nothing.
			if (PlayerPrefs.GetString ("levelName1") == (PlayerPrefs.GetInt ("unlockLevelsStory") + 1).ToString()) {
				PlayerPrefs.SetInt ("unlockLevelsStory", PlayerPrefs.GetInt ("unlockLevelsStory") + 1);
			} 
			Invoke ("do2", 3);






			flag = false;
		

		}





	}

	public void do1(){
		failure_Scene.SetActive (true);
		Invoke ("do3", 4f);



	}
	public void do2(){
		
		complete_Scene.SetActive (true);
		Invoke ("do4", 5f);

	}
	public void restart(){
		Application.LoadLevel (Application.loadedLevel);
	}
	public void home(){


		Application.LoadLevel ("Menu");

		dummy2 = 1;

	}

	void do3(){
		Fail_Panel.SetActive (true);
		Invoke("my1",1f);
	}
	void do4(){
		
		Complete_Panel.SetActive (true);	
		Invoke("my1",1f);
	}

	void my1(){
		if (PlayerPrefs.GetInt("ADSUNLOCK")==0){
			Admob.Instance ().showBannerRelative (AdSize.MediumRectangle,AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
			// Unity Ads is tried first, then Heyzap, then AdMob. Ads is set even when none was
			// ready, so later calls show only the banner.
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

	public void next(){


		SceneManager.LoadScene (0);
		dummy = 1;

		print( "A");


	}


}
