// The start: does the engine's part. It builds the game's first scene and then a fight level from
// the real scripts of src/, as the hero and level screens would leave them, and plays them.
using System;
using UnityEngine;
using UnityEngine.UI;
using Invector.CharacterController;

static class Program {

	/// <summary>
	/// The GameObject constructor already puts the new object in Engine.scene. Engine sends Awake,
	/// Start and Update only while activeInHierarchy holds up the parent chain, so a child of an
	/// inactive parent sleeps even when it is active itself.
	/// </summary>
	static GameObject Obj (string name, GameObject parent, bool active = true) {
		GameObject go = new GameObject (name);
		go.transform.SetParent (parent.transform);
		go.SetActive (active);
		return go;
	}

	/// <summary>
	/// The same as Obj, plus one component of type T. The constraint matches
	/// GameObject.AddComponent, which builds the component with new T().
	/// </summary>
	static T Add<T> (string name, GameObject parent, bool active = true) where T : Component, new () {
		return Obj (name, parent, active).AddComponent<T> ();
	}

	static void Main () {
		// 1. The first scene: splash and loading, the menu canvas and the mode canvas.
		GameObject firstScene = new GameObject ("First scene");
		// Prefabs is inactive, so the DestroyClickSound under it never wakes. Its object only
		// serves as the clickSound reference handed to the menu and mode scripts.
		GameObject prefabs = Obj ("Prefabs", firstScene, false);
		GameObject clickSound = Add<DestroyClickSound> ("click sound", prefabs).gameObject;

		// Loading is the one active root canvas here, so its script is the first to receive Awake
		// and Start on the first frame. The menu and mode canvases stay asleep until something
		// activates them.
		updatedLoading loading = Add<updatedLoading> ("Loading", firstScene);
		loading.splashVideo = Obj ("splash video", loading.gameObject);
		loading.loadingPanel = Obj ("loading panel", loading.gameObject, false);
		loading.sound = Obj ("loading sound", loading.gameObject, false);
		loading.levelStory = Obj ("story levels", firstScene, false);
		loading.levelFight = Obj ("fight levels", firstScene, false);

		menuScr menu = Add<menuScr> ("Menu canvas", firstScene, false);
		loading.menuCanvas = menu.gameObject;
		menu.characters = Obj ("characters", menu.gameObject);
		menu.hulk = Obj ("hulk", menu.characters, false);
		menu.super = Obj ("super", menu.characters, false);
		menu.spider = Obj ("spider", menu.characters, false);
		menu.settingPanel = Add<Animation> ("setting panel", menu.gameObject).gameObject;
		menu.quitPanel = Add<Animation> ("quit panel", menu.gameObject).gameObject;
		menu.audioPanel = Obj ("audio panel", menu.settingPanel);
		menu.graphicPanel = Obj ("graphic panel", menu.settingPanel);
		menu.InfoPanel = Obj ("info panel", menu.settingPanel);
		menu.graphicSlider = Add<Slider> ("graphic slider", menu.graphicPanel);
		menu.musicSlider = Add<Slider> ("music slider", menu.audioPanel);
		menu.soundSlider = Add<Slider> ("sound slider", menu.audioPanel);
		// The Slider stub starts at 0, so both volumes are set to 1 before any menu script can
		// wake and read them.
		menu.musicSlider.value = menu.soundSlider.value = 1;
		menu.sound = Add<AudioSource> ("menu music", menu.gameObject).gameObject;
		menu.clickSound = clickSound;
		menu.dailyRewardPanel = Obj ("daily reward panel", menu.gameObject, false);
		menu.dailyRewardCanvas = Obj ("daily reward canvas", firstScene, false);

		modeSelectionScript mode = Add<modeSelectionScript> ("Mode canvas", firstScene, false);
		menu.modeCanvas = mode.gameObject;
		mode.menuCanvas = menu.gameObject;
		mode.clickSound = clickSound;
		mode.characterCanvas = Obj ("Character canvas", firstScene, false);

		Console.WriteLine ("First scene: splash shown " + loading.splashVideo.activeSelf + ", menu shown " + menu.gameObject.activeSelf);
		// Run rounds 8.1 × 60 to 486 frames, each 1/60 s at timeScale 1, so the clock stands at
		// 8.1 s when the menu is checked.
		Engine.Run (8.1f);
		Console.WriteLine ("After 8 s: menu shown " + menu.gameObject.activeSelf + ", hero on show: hulk " + menu.hulk.activeSelf);
		// The handlers are called directly, as a button press would call them. No frame runs
		// between a call and the line printed after it.
		menu.PlayButtonWork ();
		Console.WriteLine ("Play pressed: mode canvas shown " + mode.gameObject.activeSelf + ", menu shown " + menu.gameObject.activeSelf);
		mode.fightingMode ();
		Console.WriteLine ("Fight pressed: Mode saved \"" + PlayerPrefs.GetString ("Mode") + "\", character canvas shown " + mode.characterCanvas.activeSelf);

		// 2. What the hero and level screens save.
		PlayerPrefs.SetString ("player", "New Hulk");
		// The level is saved as the string "1", not as an int.
		PlayerPrefs.SetString ("levelName", "1");
		Console.WriteLine ("Hero and level screens: player \"New Hulk\", levelName \"1\"");

		// 3. The fight level.
		UnityEngine.Object.Destroy (firstScene);
		// Destroy takes firstScene and every descendant out of Engine.scene at once, and its
		// pending Invokes and coroutines are skipped from then on. No Engine.Reset runs, so the
		// clock (8.1 s) and the saved prefs, Mode included, carry over into the level.
		GameObject level = new GameObject ("Fight level");
		myGameStats1 stats = Add<myGameStats1> ("Game stats", level);
		stats.Pause_panel = Add<Animation> ("pause panel", level).gameObject;
		stats.Fail_Panel = Obj ("fail panel", level, false);
		stats.Complete_Panel = Obj ("complete panel", level, false);
		Add<AudioSource> ("game sound", level).gameObject.AddComponent<soundMangerForGame> ();

		// Tagged so that GameObject.FindGameObjectWithTag("Player") finds it. That lookup only
		// returns active objects.
		GameObject hero = Obj ("hero", level);
		hero.tag = "Player";
		hero.AddComponent<vCharacter> ().currentHealth = 100;
		hero.AddComponent<onHealthScript> ();
		checkHealthForPlayer check = hero.AddComponent<checkHealthForPlayer> ();
		check.statScript = stats;
		// Engine gives Start and Update only to enabled scripts. Until another script enables this
		// one, flag stays false and a health of 0 starts no fail flow.
		check.enabled = false;

		fightingEnemyCounter counter = Add<fightingEnemyCounter> ("enemy counter", level);
		counter.statScript = stats;
		showEnemyOnStartOfFighting enemies = Add<showEnemyOnStartOfFighting> ("enemies", level);
		// This holder is inactive too. The death sound is only a reference each enemy's
		// decreaseCounter1 receives, so the four enemies share the same object.
		GameObject deathSound = Obj ("death sound", Obj ("Prefabs", level, false));
		GameObject[] all = new GameObject[4];
		string[] names = { "spider enemy", "bald enemy", "hulk enemy", "gangster" };
		// All four enemies start inactive under enemies, each with 100 health and a death script
		// on the shared counter. Index i matches names[i] and the four fields set below.
		for (int i = 0; i < 4; i++) {
			all [i] = Obj (names [i], enemies.gameObject, false);
			all [i].AddComponent<vCharacter> ().currentHealth = 100;
			decreaseCounter1 death = all [i].AddComponent<decreaseCounter1> ();
			death.counterScr = counter;
			death.deathSound = deathSound;
		}
		enemies.enemySpider = all [0];
		enemies.enemyBald = all [1];
		enemies.enemyHulk = all [2];
		enemies.gangster_enemy = all [3];

		// 300 frames. Any enemy shown in this time is one that a script has activated.
		Engine.Run (5);
		Console.WriteLine ("Fight level after 5 s: bald enemy shown " + enemies.enemyBald.activeSelf + ", enemies to beat " + counter.countOfEnemy);
		// Health is set directly rather than through a hit. Scripts can only notice it during the
		// next Run.
		enemies.enemyBald.GetComponent<vCharacter> ().currentHealth = 0;
		Console.WriteLine ("The hero beats the bald enemy: health 0");
		// 60 frames, in which a death script can read the 0 health and update the counter and the
		// prefs printed next.
		Engine.Run (1);
		Console.WriteLine ("Enemies to beat " + counter.countOfEnemy + ", score " + PlayerPrefs.GetInt ("score") + ", unlockLevelsFight " + PlayerPrefs.GetInt ("unlockLevelsFight"));
		// 180 more frames, 9 s of level time in all, before the run reports which end panel is
		// shown.
		Engine.Run (3);
		Console.WriteLine ("3 s later: complete panel shown " + stats.Complete_Panel.activeSelf + ", fail panel shown " + stats.Fail_Panel.activeSelf);
	}
}
