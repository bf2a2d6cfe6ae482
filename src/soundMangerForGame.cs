using UnityEngine;
using admob;

public class soundMangerForGame : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Every gameplay scene starts by resetting the time scale, which a pause may have left
		// near zero.
		if (PlayerPrefs.GetInt("ADSUNLOCK")==0){
			Admob.Instance ().showBannerRelative (AdSize.Banner,AdPosition.TOP_RIGHT,0, "defaultBanner");
		}
		Time.timeScale = 1 ;
		// Music plays at one sixteenth of the menu music setting. For example, a setting of 8
		// gives a volume of 0.5.
		gameObject.GetComponent<AudioSource> ().volume = menuScr.musicVal/16;
		AudioListener.volume = menuScr.soundVal;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
