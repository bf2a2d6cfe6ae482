/*
 * Covers the main menu, the settings screens, mode selection and the loading screen, which chooses
 * between the splash video, the menu and a level. The Menu and Loading helpers give every field a
 * plain GameObject, inactive where the test expects the component to switch it on. Results are
 * read from what the harness records: requested levels through LastLevel, opened URLs, the quit
 * and vibration flags, and banner counts.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;
using Xunit;

public class MenuTests : SceneTest {

	/// <summary>
	/// settingPanel and quitPanel carry Animations because tests check which clip plays. The
	/// characters panel and the three settings sub-panels start active so the test can see them
	/// switched off.
	/// </summary>
	static menuScr Menu () {
		menuScr menu = Add<menuScr> ();
		menu.hulk = Obj (false);
		menu.super = Obj (false);
		menu.spider = Obj (false);
		menu.modeCanvas = Obj (false);
		menu.settingPanel = Add<Animation> ().gameObject;
		menu.quitPanel = Add<Animation> ().gameObject;
		menu.characters = Obj ();
		menu.audioPanel = Obj ();
		menu.graphicPanel = Obj ();
		menu.InfoPanel = Obj ();
		menu.clickSound = Prefab ();
		menu.graphicSlider = Add<Slider> ();
		menu.musicSlider = Add<Slider> ();
		menu.soundSlider = Add<Slider> ();
		menu.sound = Add<AudioSource> ().gameObject;
		menu.dailyRewardPanel = Obj (false);
		menu.dailyRewardCanvas = Obj (false);
		return menu;
	}

	/// <summary>
	/// splashVideo starts active and every other target starts inactive, so each test sees which
	/// one the loading logic toggles.
	/// </summary>
	static updatedLoading Loading () {
		updatedLoading loading = Add<updatedLoading> ();
		loading.menuCanvas = Obj (false);
		loading.levelStory = Obj (false);
		loading.levelFight = Obj (false);
		loading.splashVideo = Obj ();
		loading.loadingPanel = Obj (false);
		loading.sound = Obj (false);
		return loading;
	}

	[Fact]
	public void MainMenuButtonsLoadOpenSaveAndQuit () {
		MenuScript menu = Add<MenuScript> ();
		menu.areYouSure = Obj (false);
		menu.play ();
		Assert.Equal ("Character Selection", LastLevel ());
		// play is expected to vibrate once.
		Assert.Equal (1, Handheld.vibrations);
		menu.tutorial ();
		Assert.Equal ("Tutorial", LastLevel ());
		menu.Rate ();
		Assert.Equal ("", Application.openedURL);
		menu.soundOff ();
		Assert.Equal ("off", PlayerPrefs.GetString ("sound"));
		Assert.Equal (0, AudioListener.volume);
		// Resetting the volume and adding a fresh MenuScript checks that its start-up reapplies
		// the saved "off" setting.
		AudioListener.volume = 1;
		Add<MenuScript> ();
		Engine.Frame ();
		Assert.Equal (0, AudioListener.volume);
		menu.soundOn ();
		Assert.Equal ("on", PlayerPrefs.GetString ("sound"));
		Assert.Equal (1, AudioListener.volume);
		menu.quit ();
		Assert.True (menu.areYouSure.activeSelf);
		menu.no ();
		Assert.False (menu.areYouSure.activeSelf);
		menu.yes ();
		Assert.True (Application.hasQuit);
	}

	/// <summary>
	/// The first three seconds request a banner and copy the sliders: soundSlider 0.6 becomes
	/// menuScr.soundVal, while musicSlider 0.8 ends as an AudioSource volume of 0.2.
	/// </summary>
	[Fact]
	public void MenuScreenShowsHeroesInTurnAndWorksItsButtons () {
		menuScr menu = Menu ();
		menu.musicSlider.value = 0.8f;
		menu.soundSlider.value = 0.6f;
		Engine.Run (3);
		Assert.Equal (1, Admob.Instance ().banners);
		Assert.True (menu.hulk.activeSelf);
		Assert.Equal (-1051.211f, menu.hulk.transform.localPosition.z);
		Assert.Equal (0.2f, menu.sound.GetComponent<AudioSource> ().volume);
		Assert.Equal (0.6f, menuScr.soundVal);
		// Heroes swap every three seconds in the order hulk, super, spider and back to hulk. The
		// first swap falls between 3.0 and 3.1 s.
		Engine.Run (0.1f);
		Assert.False (menu.hulk.activeSelf);
		Assert.True (menu.super.activeSelf);
		Engine.Run (3);
		Assert.False (menu.super.activeSelf);
		Assert.True (menu.spider.activeSelf);
		Engine.Run (3);
		Assert.False (menu.spider.activeSelf);
		Assert.True (menu.hulk.activeSelf);
		// Play should open the mode canvas, hide the menu and spawn the click sound copy.
		menu.PlayButtonWork ();
		Assert.True (menu.modeCanvas.activeSelf);
		Assert.False (menu.gameObject.activeSelf);
		Assert.True (Cloned ());
		menu.SettingOn ();
		Assert.True (menu.settingPanel.GetComponent<Animation> ().IsPlaying ("settingPanelOpen"));
		Assert.False (menu.characters.activeSelf);
		// info, audio and graphic each leave only their own settings sub-panel showing.
		menu.info ();
		Assert.False (menu.audioPanel.activeSelf || menu.graphicPanel.activeSelf);
		menu.audio ();
		Assert.False (menu.InfoPanel.activeSelf);
		menu.graphic ();
		Assert.False (menu.audioPanel.activeSelf);
		Assert.True (menu.graphicPanel.activeSelf);
		menu.SettingOff ();
		Assert.True (menu.settingPanel.GetComponent<Animation> ().IsPlaying ("settingPanelClose"));
		Assert.True (menu.characters.activeSelf);
		menu.quitWork ();
		Assert.True (menu.quitPanel.GetComponent<Animation> ().IsPlaying ("pauseStory"));
		menu.quitNo ();
		Assert.True (menu.quitPanel.GetComponent<Animation> ().IsPlaying ("resumeStory"));
		menu.openRewardPanel ();
		Assert.True (menu.dailyRewardPanel.activeSelf && menu.dailyRewardCanvas.activeSelf);
		menu.rateUs ();
		Assert.Contains ("details?id=", Application.openedURL);
		menu.moreGames ();
		Assert.Contains ("developer?id=", Application.openedURL);
		menu.quitYes ();
		Assert.True (Application.hasQuit);
	}

	[Fact]
	public void GraphicSliderBandsSetQualityUpToItsEnd () {
		menuScr menu = Menu ();
		float[] values = { 0.29f, 0.3f, 0.64f, 0.65f, 0f, 1f };
		int[] levels = { 0, 3, 3, 5, 0, 5 };
		for (int i = 0; i < values.Length; i++) {
			menu.graphicSlider.value = values [i];
			Engine.Frame ();
			Assert.Equal (levels [i], QualitySettings.GetQualityLevel ());
		}
	}

	[Fact]
	public void AdsUnlockedShowsNoBannerOrInterstitial () {
		PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		UnityEngine.Advertisements.Advertisement.ready = true;
		Menu ();
		Loading ();
		Add<AudioSource> ().gameObject.AddComponent<soundMangerForGame> ();
		myGameStats1 stats = FightStats ();
		Engine.Frame ();
		stats.PauseWork ();
		Engine.Run (3);
		stats.resumeWork ();
		Assert.Equal (0, Admob.Instance ().banners);
		Assert.Equal (0, UnityEngine.Advertisements.Advertisement.shown);
	}

	[Fact]
	public void ModeSelectionSavesTheModeAndGoesBack () {
		modeSelectionScript mode = Add<modeSelectionScript> ();
		mode.characterCanvas = Obj (false);
		mode.menuCanvas = Obj (false);
		mode.clickSound = Prefab ();
		mode.storyMode ();
		Assert.Equal ("Story", PlayerPrefs.GetString ("Mode"));
		Assert.True (mode.characterCanvas.activeSelf);
		Assert.False (mode.gameObject.activeSelf);
		mode.fightingMode ();
		Assert.Equal ("Fight", PlayerPrefs.GetString ("Mode"));
		mode.back ();
		Assert.True (mode.menuCanvas.activeSelf);
	}

	[Fact]
	public void FirstStartShowsSplashThenMenu () {
		updatedLoading loading = Loading ();
		Engine.Run (8);
		Assert.True (loading.splashVideo.activeSelf);
		Assert.False (loading.menuCanvas.activeSelf);
		Assert.Equal (1, Admob.Instance ().banners);
		Engine.Run (0.1f);
		Assert.True (loading.menuCanvas.activeSelf);
		Assert.False (loading.gameObject.activeSelf);
	}

	[Theory]
	[InlineData ("Fight", false)]
	[InlineData ("Story", false)]
	[InlineData ("Fight", true)]
	[InlineData ("Story", true)]
	public void AfterNextOrHomeTheSplashIsSkipped (string mode, bool home) {
		if (mode == "Fight") {
			// For Fight, next is called once and the engine reset before the measured call, so the
			// flow is checked after an earlier next.
			FightStats ().next ();
			Engine.Reset ();
			myGameStats1 stats = FightStats ();
			Engine.Frame ();
			if (home) { stats.home (); } else { stats.next (); }
		} else if (home) {
			Add<myGameStats> ().home ();
		} else {
			Add<myGameStats> ().next ();
		}
		Assert.Equal (home ? "Menu" : "0", LastLevel ());
		PlayerPrefs.SetString ("Mode", mode);
		updatedLoading loading = Loading ();
		Engine.Frame ();
		Assert.False (loading.splashVideo.activeSelf);
		Assert.True (loading.loadingPanel.activeSelf && loading.sound.activeSelf);
		Engine.Run (4);
		Assert.Equal (!home && mode == "Fight", loading.levelFight.activeSelf);
		Assert.Equal (!home && mode == "Story", loading.levelStory.activeSelf);
		Engine.Run (4);
		Assert.Equal (home, loading.menuCanvas.activeSelf);
	}

}
