/*
 * Tests for the rewarded-ad scripts: each test sets the stub ad services first
 * (Advertisement.ready and result, RewardBasedVideoAd.Instance.loaded), then moves the scene on
 * with Engine.Frame or Engine.Run, or calls button handlers directly. The asserts check the ad
 * panel, the message text, Time.timeScale and the hero's health. RewardScene wires the button and
 * the reward script to each other, so both sides of one video flow run in the same scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using Invector.CharacterController;
using Xunit;

public class AdTests : SceneTest {

	UnityAdsRewardedButton button;
	giveRewardOnSuccess reward;
	vCharacter health;

	/// <summary>
	/// The hero starts at 15 health with the Player tag. AdPan is both the button's panel and the
	/// reward's rewardedVideoPanel, and power starts at 0.3 so that a restore to 1 shows.
	/// </summary>
	void RewardScene () {
		PlayerPrefs.SetString ("player", "New Hulk");
		GameObject hero = Obj ();
		hero.tag = "Player";
		health = hero.AddComponent<vCharacter> ();
		health.currentHealth = 15;
		button = Add<UnityAdsRewardedButton> ();
		button.hulk = hero;
		button.AdPan = Obj (false);
		button.UnityVideoMsg = Add<Text> ();
		reward = Add<giveRewardOnSuccess> ();
		reward.scr = button;
		button.scr = reward;
		reward.rewardedVideoPanel = button.AdPan;
		reward.power = Add<Image> ().gameObject;
		reward.power.GetComponent<Image> ().fillAmount = 0.3f;
	}

	[Fact]
	public void LowHealthOffersVideoAndFinishedRestoresTheHero () {
		RewardScene ();
		// The result is set before ready. The first frame, with no ad ready, then shows that low
		// health alone opens no panel.
		Advertisement.result = ShowResult.Finished;
		Engine.Frame ();
		Assert.False (button.AdPan.activeSelf);
		Advertisement.ready = true;
		Engine.Frame ();
		Assert.True (button.AdPan.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.False (button.flag);
		// No frame runs between this call and the asserts, so every effect checked comes about
		// inside the call itself.
		button.AdVidShow ();
		Assert.Equal (100, health.currentHealth);
		Assert.Equal (1, reward.power.GetComponent<Image> ().fillAmount);
		Assert.Equal (1, Time.timeScale);
		Assert.False (button.AdPan.activeSelf);
		Assert.True (button.flag);
		Assert.Equal ("Video completed.", button.UnityVideoMsg.text);
	}

	[Theory]
	[InlineData (ShowResult.Skipped, "Video Skipped")]
	[InlineData (ShowResult.Failed, "Video Failed! No Internet Connection")]
	public void SkippedOrFailedReopensThePanelWithoutReward (ShowResult result, string message) {
		RewardScene ();
		Advertisement.ready = true;
		Advertisement.result = result;
		Engine.Frame ();
		button.Adback ();
		Assert.False (button.AdPan.activeSelf || button.UnityVideoMsg.enabled || Time.timeScale < 1);
		// timeScale is forced to 0 here, so the assert after cancel shows that cancel itself
		// brings it back to 1.
		Time.timeScale = 0;
		button.AdVidShow ();
		Assert.True (button.AdPan.activeSelf && button.UnityVideoMsg.enabled);
		Assert.Equal (message, button.UnityVideoMsg.text);
		Assert.Equal (15, health.currentHealth);
		reward.cancel ();
		Assert.False (button.AdPan.activeSelf);
		Assert.Equal (1, Time.timeScale);
		// 2.9 s is 174 frames and 0.2 s is 12 more. The message is still shown at 2.9 s and gone
		// by 3.1 s.
		Engine.Run (2.9f);
		Assert.True (button.UnityVideoMsg.enabled);
		Engine.Run (0.2f);
		Assert.False (button.UnityVideoMsg.enabled);
		// Called directly, jun restores full health even after a skipped or failed video.
		button.jun ();
		Assert.Equal (100, health.currentHealth);
	}

	[Fact]
	public void HealthVideoOfferNeedsHealthInRangeAndComesOnce () {
		GameObject hero = Obj ();
		vCharacter health = hero.AddComponent<vCharacter> ();
		rewardVideoWorkForHealthIncrease offer = hero.AddComponent<rewardVideoWorkForHealthIncrease> ();
		offer.rewardedVideoPanel = Obj (false);
		RewardBasedVideoAd.Instance.loaded = true;
		Engine.Frame ();
		health.currentHealth = 21;
		Engine.Frame ();
		Assert.False (offer.rewardedVideoPanel.activeSelf);
		health.currentHealth = 20;
		Engine.Frame ();
		Assert.True (offer.rewardedVideoPanel.activeSelf);
		Assert.Equal (0, Time.timeScale);
		offer.rewardedVideoPanel.SetActive (false);
		Engine.Frame ();
		Assert.False (offer.rewardedVideoPanel.activeSelf);
	}
}
