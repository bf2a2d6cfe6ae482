/*
 * Handles the rewarded-video panel. cancel only closes it. giveReward sets the player's health to
 * 100, refills the power bar and sets the ad button's flag. Both handlers set time running again.
 */
using UnityEngine;
using admob;
using UnityEngine.UI;
public class giveRewardOnSuccess : MonoBehaviour {
    public GameObject rewardedVideoPanel;
    public GameObject power;
    public UnityAdsRewardedButton scr;
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void cancel()
    {
        rewardedVideoPanel.SetActive(false);
        
        Time.timeScale = 1;
    }

    public void giveReward()
    {
        // Finds the player by tag at the moment of the reward.
        GameObject.FindGameObjectWithTag("Player").GetComponent<Invector.CharacterController.vCharacter>().currentHealth = 100;
        scr.flag = true;
        power.GetComponent<Image>().fillAmount = 1;
        rewardedVideoPanel.SetActive(false);
        Time.timeScale = 1;
    }
}
