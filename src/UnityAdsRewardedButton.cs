/*
 * Each frame until it fires once, checks the hero chosen by the "player" pref; when that hero's
 * health is between 1 and 20 and a rewarded ad is ready, it opens the ad panel and pauses time.
 * Panel buttons then either play the ad through AdVidShow or close the panel through Adback. The
 * ad's result comes back in HandleShowResult. A finished video grants the reward through scr,
 * while a skipped or failed one reopens the panel with a message.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Invector.CharacterController;

public class UnityAdsRewardedButton : MonoBehaviour {

	public GameObject AdPan;
	public string zoneId = "rewardedVideo";
	public Text UnityVideoMsg;

	/// <summary>
	/// Start sets this to true, so the health check only begins after Start, and each trigger
	/// clears it so the panel opens at most once.
	/// </summary>
	public bool flag = false;

	public GameObject super;public GameObject spider;public GameObject hulk;public giveRewardOnSuccess scr;

	void Start() {

		flag = true;
	}
	 void Update(){
		if(flag){

			// Only the hero named by the "player" pref counts, at health 1 to 20 inclusive, and
			// only when a rewarded ad is ready.
			if(PlayerPrefs.GetString ("player") == "New Spiderman" && spider.GetComponent<vCharacter> ().currentHealth > 0 && spider.GetComponent<vCharacter> ().currentHealth <= 20 && Advertisement.IsReady(zoneId)){
				print ("Reward Work");
				AdPan.SetActive (true);
				// A time scale of 0 freezes time-scaled gameplay behind the panel, and only Adback
				// sets it back to 1.
				Time.timeScale = 0;
				flag = false;

			}

			if(PlayerPrefs.GetString ("player") == "New Superman" && super.GetComponent<vCharacter> ().currentHealth > 0 && super.GetComponent<vCharacter> ().currentHealth <= 20 && Advertisement.IsReady(zoneId)){
				print ("Reward Work");
				AdPan.SetActive (true);
				Time.timeScale = 0;
				flag = false;

			}

			if(PlayerPrefs.GetString ("player") == "New Hulk" && hulk.GetComponent<vCharacter> ().currentHealth > 0 && hulk.GetComponent<vCharacter> ().currentHealth <= 20 && Advertisement.IsReady(zoneId)){
				print ("Reward Work");
				AdPan.SetActive (true);
				Time.timeScale = 0;
				flag = false;

			}

		}
	}	

	/// <summary>
	/// Hides the panel and grants the reward directly, without playing an ad.
	/// </summary>
	public void jun(){
		AdPan.SetActive (false);
		scr.giveReward ();
	}

	private void HandleShowResult (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			UnityVideoMsg.enabled = true;
			UnityVideoMsg.text = "Video completed.";
			giveHealthReward (); 
			break;
		case ShowResult.Skipped:
			UnityVideoMsg.enabled = true;
			UnityVideoMsg.text = "Video Skipped";
			// Skipped and failed results grant nothing and reopen the panel, so the player can
			// retry or cancel.
			AdPan.SetActive (true);
			break;
		case ShowResult.Failed:
			AdPan.SetActive (true);
			UnityVideoMsg.enabled = true;
			UnityVideoMsg.text = "Video Failed! No Internet Connection";
			break;
		}
	}
	//When button clicked show Ads
	public void AdVidShow() {
			
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;

		if (Advertisement.IsReady(zoneId))
		{
			Advertisement.Show(zoneId,options);
		}

		// Invoke runs on scaled time, so while the time scale stays 0 the message is not hidden
		// until Adback restores it. When no ad is ready, nothing is shown and only this hide runs.
		Invoke ("HideNow",3f);

	}
	//To cancel ad
	public void Adback(){
		
		AdPan.SetActive (false);
		UnityVideoMsg.enabled = false;
		Time.timeScale = 1;
	}
	public void HideNow(){
		UnityVideoMsg.enabled = false;
	}
	/// <summary>
	/// Unlike Adback, this leaves the time scale unchanged.
	/// </summary>
	public void giveHealthReward(){

		AdPan.SetActive (false);
		scr.giveReward ();

	}
}
