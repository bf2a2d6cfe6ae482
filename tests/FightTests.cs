/*
 * Drives the fight and story level controllers on a simulated clock. Each test wires bare
 * GameObjects into only the fields the component under test reads, advances time with Engine.Run
 * or Engine.Frame, and then checks active flags, PlayerPrefs values and ad counters. The Enemy and
 * StoryStats helpers pair with the base class's FightStats, so the enemy counter, the death
 * component and the stats screen share one controller instance. Time steps sit on both sides of
 * each expected delay, such as 3.9 and 4.1 seconds, so a change to a delay makes an assertion
 * fail.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using admob;
using Heyzap;
using Invector.CharacterController;
using Xunit;

public class FightTests : SceneTest {

	/// <summary>
	/// Builds an inactive enemy whose decreaseCounter1 reports to the given counter. Health starts
	/// at 100, so the test picks the moment of death by setting currentHealth to 0. deathSound is a
	/// tagged prefab, so Cloned() shows whether a death sound copy was made.
	/// </summary>
	static GameObject Enemy (fightingEnemyCounter counter) {
		GameObject enemy = Obj (false);
		enemy.AddComponent<vCharacter> ().currentHealth = 100;
		decreaseCounter1 death = enemy.AddComponent<decreaseCounter1> ();
		death.counterScr = counter;
		death.deathSound = Prefab ();
		return enemy;
	}

	/// <summary>
	/// Story-mode counterpart of FightStats. It also fills the failure and complete scene objects,
	/// which are expected to light up before the panels. Pause_panel carries an Animation because
	/// the pause tests query its clips.
	/// </summary>
	static myGameStats StoryStats () {
		myGameStats stats = Add<myGameStats> ();
		stats.Pause_panel = Add<Animation> ().gameObject;
		stats.Fail_Panel = Obj (false);
		stats.Complete_Panel = Obj (false);
		stats.failure_Scene = Obj (false);
		stats.complete_Scene = Obj (false);
		return stats;
	}

	[Fact]
	public void FightLevelCountsTheDeathAndCompletes () {
		// Level "1" is the fight level on which showEnemyOnStartOfFighting is expected to bring
		// out enemyBald.
		PlayerPrefs.SetString ("levelName", "1");
		// With Unity ads ready, the completion flow is expected to show exactly one ad, which is
		// checked at the end.
		Advertisement.ready = true;
		myGameStats1 stats = FightStats ();
		fightingEnemyCounter counter = Add<fightingEnemyCounter> ();
		counter.statScript = stats;
		showEnemyOnStartOfFighting show = Add<showEnemyOnStartOfFighting> ();
		GameObject bald = show.enemyBald = Enemy (counter);
		// 4.1 s is past the four-second start delay, so the enemy is shown and counted as one.
		Engine.Run (4.1f);
		Assert.True (bald.activeSelf);
		Assert.Equal (1, counter.countOfEnemy);
		// After the kill, a single 0.1 s step should drop the count to zero, spawn the death sound
		// copy, and complete the level: score 1000 and fight unlock 1.
		bald.GetComponent<vCharacter> ().currentHealth = 0;
		Engine.Run (0.1f);
		Assert.Equal (0, counter.countOfEnemy);
		Assert.True (Cloned ());
		Assert.Equal (1000, PlayerPrefs.GetInt ("score"));
		Assert.Equal (1, PlayerPrefs.GetInt ("unlockLevelsFight"));
		// The complete panel should appear between 3.0 and 3.1 s after the kill step.
		Engine.Run (2.9f);
		Assert.False (stats.Complete_Panel.activeSelf);
		Engine.Run (0.1f);
		Assert.True (stats.Complete_Panel.activeSelf);
		Engine.Run (1.1f);
		Assert.Equal (1, Advertisement.shown);
	}

	/// <summary>
	/// The enemy is active with zero health from the start. Nothing is counted or cloned before the
	/// four-second mark, and after it the count drops by exactly one (3 to 2), even though two more
	/// seconds of frames pass at zero health.
	/// </summary>
	[Fact]
	public void DeathCountsOnceAndOnlyFromFourSeconds () {
		fightingEnemyCounter counter = Add<fightingEnemyCounter> ();
		counter.countOfEnemy = 3;
		counter.statScript = FightStats ();
		GameObject enemy = Enemy (counter);
		enemy.SetActive (true);
		enemy.GetComponent<vCharacter> ().currentHealth = 0;
		Engine.Run (3.9f);
		Assert.Equal (3, counter.countOfEnemy);
		Assert.False (Cloned ());
		Engine.Run (2);
		Assert.Equal (2, counter.countOfEnemy);
	}

	/// <summary>
	/// Each fight level from 5 to 8 matches one follow-up component: onNextEnemyHulk,
	/// onNextEnemySpider, onNextEnemyGangster and onNextEnemyHulk1. Nothing shows at 1.9 s, and at
	/// 3.9 s only the enemy for that level is active.
	/// </summary>
	[Theory]
	[InlineData ("5", 0)]
	[InlineData ("6", 1)]
	[InlineData ("7", 2)]
	[InlineData ("8", 3)]
	public void FollowUpEnemyComesOnlyOnItsLevel (string level, int which) {
		PlayerPrefs.SetString ("levelName", level);
		GameObject[] next = { Obj (false), Obj (false), Obj (false), Obj (false) };
		GameObject dead = Obj ();
		dead.AddComponent<vCharacter> ();
		dead.AddComponent<onNextEnemyHulk> ().enemyHulk = next [0];
		dead.AddComponent<onNextEnemySpider> ().enemySpider = next [1];
		dead.AddComponent<onNextEnemyGangster> ().enemyGangster = next [2];
		dead.AddComponent<onNextEnemyHulk1> ().enemyHulk = next [3];
		Engine.Run (1.9f);
		Assert.DoesNotContain (next, e => e.activeSelf);
		Engine.Run (2);
		for (int i = 0; i < 4; i++) {
			Assert.Equal (i == which, next [i].activeSelf);
		}
	}

	/// <summary>
	/// Each controller is completed twice. Score grows once per controller, 1000 each and 2000 in
	/// all. An unlock is raised to the level's number but never lowered: fight level 2 leaves 4
	/// alone, and story level 3 lifts 2 to 3.
	/// </summary>
	[Fact]
	public void CompleteGrantsScoreOnceAndUnlocksOnlyTheNextLevel () {
		PlayerPrefs.SetString ("levelName", "2");
		PlayerPrefs.SetInt ("unlockLevelsFight", 4);
		PlayerPrefs.SetString ("levelName1", "3");
		PlayerPrefs.SetInt ("unlockLevelsStory", 2);
		myGameStats1 fight = FightStats ();
		myGameStats story = StoryStats ();
		Engine.Frame ();
		fight.completeWork ();
		fight.completeWork ();
		story.completeWork ();
		story.completeWork ();
		Assert.Equal (2000, PlayerPrefs.GetInt ("score"));
		Assert.Equal (4, PlayerPrefs.GetInt ("unlockLevelsFight"));
		Assert.Equal (3, PlayerPrefs.GetInt ("unlockLevelsStory"));
	}

	/// <summary>
	/// The health check starts disabled and is expected to stay so through 4.9 s. The fail panel
	/// appears between 7.9 and 9.1 s, and one banner has been requested by the end.
	/// </summary>
	[Fact]
	public void PlayerDeathStartsTheFailFlowOnceAfterTheGrace () {
		myGameStats1 stats = FightStats ();
		GameObject hero = Obj ();
		hero.AddComponent<vCharacter> ();
		hero.AddComponent<onHealthScript> ();
		checkHealthForPlayer check = hero.AddComponent<checkHealthForPlayer> ();
		check.statScript = stats;
		check.enabled = false;
		Engine.Run (4.9f);
		Assert.False (check.enabled);
		Engine.Run (3);
		Assert.False (stats.Fail_Panel.activeSelf);
		Engine.Run (1.2f);
		Assert.True (stats.Fail_Panel.activeSelf);
		Engine.Run (5);
		Assert.Equal (1, Admob.Instance ().banners);
	}

	/// <summary>
	/// A pause that is resumed at once is followed by a real pause. Only that one yields an ad: a
	/// single Unity ad between 2.4 and 2.6 s, with Heyzap untouched. The pause clip runs at speed
	/// 10000 against a timeScale of 0.0001, and 10000 × 0.0001 = 1. Resume restores timeScale 1 and
	/// volume to soundVal 0.7.
	/// </summary>
	[Fact]
	public void PauseTriesOneInterstitialAndResumeRestores () {
		myGameStats stats = StoryStats ();
		menuScr.soundVal = 0.7f;
		Advertisement.ready = true;
		HZInterstitialAd.available = true;
		Engine.Frame ();
		stats.PauseWork ();
		stats.resumeWork ();
		Engine.Frame ();
		stats.PauseWork ();
		Animation pause = stats.Pause_panel.GetComponent<Animation> ();
		Assert.Equal (0.0001f, Time.timeScale);
		Assert.True (pause.IsPlaying ("pauseStory"));
		Assert.Equal (10000f, pause ["pauseStory"].speed);
		Assert.Equal (0, AudioListener.volume);
		Engine.Run (2.4f);
		Assert.Equal (0, Advertisement.shown);
		Engine.Run (0.2f);
		Assert.Equal (1, Advertisement.shown);
		Assert.Equal (0, HZInterstitialAd.shown);
		Assert.Equal (2, Admob.Instance ().banners);
		stats.resumeWork ();
		Assert.Equal (1, Time.timeScale);
		Assert.True (pause.IsPlaying ("resumeStory"));
		Assert.Equal (0.7f, AudioListener.volume);
		Assert.Equal (3, Admob.Instance ().banners);
	}

	/// <summary>
	/// With Unity ads not ready, Heyzap is used. A second pause without a resume adds no ad, and
	/// neither does a pause/resume pair with no wait. Once Heyzap is unavailable, AdMob's
	/// interstitial is loaded and shown once.
	/// </summary>
	[Fact]
	public void InterstitialFallsBackToHeyzapThenAdmobOncePerPause () {
		myGameStats1 stats = FightStats ();
		HZInterstitialAd.available = true;
		Admob.Instance ().interstitialReady = true;
		Engine.Frame ();
		stats.PauseWork ();
		Engine.Run (3);
		Assert.Equal (1, HZInterstitialAd.shown);
		Assert.Equal (0, Admob.Instance ().interstitialsShown);
		stats.PauseWork ();
		Engine.Run (3);
		Assert.Equal (1, HZInterstitialAd.shown);
		stats.resumeWork ();
		stats.PauseWork ();
		stats.resumeWork ();
		Engine.Frame ();
		HZInterstitialAd.available = false;
		stats.PauseWork ();
		Engine.Run (3);
		Assert.Equal (1, Admob.Instance ().interstitialsShown);
		Assert.Equal (1, Admob.Instance ().interstitialsLoaded);
		// restart is expected to reload the level loaded last, here 6.
		Application.LoadLevel (6);
		stats.restart ();
		Assert.Equal ("6", LastLevel ());
	}

	/// <summary>
	/// Fail and complete run together. Both scenes appear between 2.9 and 3.1 s, the fail panel
	/// between 6.9 and 7.1 s, and the complete panel by 8.1 s.
	/// </summary>
	[Fact]
	public void StoryFailAndCompleteShowTheirScenesThenPanels () {
		PlayerPrefs.SetString ("levelName1", "1");
		myGameStats stats = StoryStats ();
		Engine.Frame ();
		stats.failWork ();
		stats.completeWork ();
		Engine.Run (2.9f);
		Assert.False (stats.failure_Scene.activeSelf || stats.complete_Scene.activeSelf);
		Engine.Run (0.2f);
		Assert.True (stats.failure_Scene.activeSelf && stats.complete_Scene.activeSelf);
		Engine.Run (3.8f);
		Assert.False (stats.Fail_Panel.activeSelf);
		Engine.Run (0.2f);
		Assert.True (stats.Fail_Panel.activeSelf);
		Assert.False (stats.Complete_Panel.activeSelf);
		Engine.Run (1);
		Assert.True (stats.Complete_Panel.activeSelf);
		Application.LoadLevel (4);
		stats.restart ();
		Assert.Equal ("4", LastLevel ());
	}

	/// <summary>
	/// The first pause comes before any frame and leaves volume at 1. After one frame, pause stops
	/// time and mutes, and complete and failed each show their panel within 2 s.
	/// </summary>
	[Fact]
	public void OlderSceneFlowPausesCompletesFailsAndLoads () {
		GameStat stat = Add<GameStat> ();
		stat.pause_Panel = Obj (false);
		stat.failed_Panel = Obj (false);
		stat.complete_Panel = Obj (false);
		PlayerPrefs.SetInt ("score", 700);
		PlayerPrefs.SetInt ("unlockLevels", 2);
		stat.pause ();
		Engine.Frame ();
		Assert.Equal (1, AudioListener.volume);
		stat.pause ();
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		Assert.True (stat.pause_Panel.activeSelf);
		stat.resume ();
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		Assert.False (stat.pause_Panel.activeSelf);
		stat.complete ();
		Engine.Run (2);
		Assert.True (stat.complete_Panel.activeSelf);
		// Score starts at 700 and is expected to read 500 after complete, while the unlock goes
		// from 2 to 3.
		Assert.Equal (500, PlayerPrefs.GetInt ("score"));
		Assert.Equal (3, PlayerPrefs.GetInt ("unlockLevels"));
		stat.failed ();
		Engine.Run (2);
		Assert.True (stat.failed_Panel.activeSelf);
		// With sound saved as "off", resume keeps the listener muted.
		PlayerPrefs.SetString ("sound", "off");
		stat.pause ();
		stat.resume ();
		Assert.Equal (0, AudioListener.volume);
		stat.home ();
		Assert.Equal ("Main Menu", LastLevel ());
		stat.next ();
		Assert.Equal ("Level Selection", LastLevel ());
		Application.LoadLevel (2);
		stat.restart ();
		Assert.Equal ("2", LastLevel ());
	}
}
