/*
 * Once the character's health falls into the range above 0 and at most 20, offers a rewarded
 * video. If either the Unity Ads zone or the Google rewarded video is loaded, it shows the panel
 * and stops time.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using Invector.CharacterController;
public class rewardVideoWorkForHealthIncrease : MonoBehaviour {

	public GameObject rewardedVideoPanel;
	public bool flag;
	public string zoneId="rewardedVideo";
	// Use this for initialization
	void Start () {
		
		flag = true;
	}
	
	// Update is called once per frame
	void Update () {

		if (flag == true) {
			if (gameObject.GetComponent<vCharacter> ().currentHealth > 0f && gameObject.GetComponent<vCharacter> ().currentHealth <= 20f) {

				// When neither ad is loaded, flag stays true, so the check runs again every frame
				// until one loads or health leaves the range.
				if (Advertisement.IsReady (zoneId)||RewardBasedVideoAd.Instance.IsLoaded ()) {
					print ("Reward Work");
					rewardedVideoPanel.SetActive (true);
					Time.timeScale = 0f;
					flag = false;
				}
			}
		}

	}
}
