/*
 * Checks the story and fight scene components that read "levelName1", "levelName" and "player"
 * from PlayerPrefs at start-up and enable the matching objects. Further tests cover the chained
 * dialogue boxes, the bike-section triggers and buttons, and magic charges. Tests build the
 * components with inactive placeholder objects, run one frame so start-up logic runs, and then
 * step time to find when delayed switches happen.
 */
using UnityEngine;
using UnityEngine.UI;
using RGSK;
using Xunit;

public class StoryTests : SceneTest {

	/// <summary>
	/// Returns count new inactive GameObjects, used as the level, video and enemy slots.
	/// </summary>
	static GameObject[] Objs (int count) {
		GameObject[] all = new GameObject[count];
		for (int i = 0; i < count; i++) {
			all [i] = Obj (false);
		}
		return all;
	}

	[Fact]
	public void StoryLevelSetUpFollowsLevelName1 () {
		PlayerPrefs.SetString ("levelName1", "3");
		showLevelsOnStart levels = Add<showLevelsOnStart> ();
		levels.levels = Objs (10);
		ShowBikeLevelOnStart bike = Add<ShowBikeLevelOnStart> ();
		bike.bikeAssets = Obj (false);
		bike.fightAssets = Obj (false);
		playerlocalPosition position = Add<playerlocalPosition> ();
		position.player = Obj ();
		position.bike = Obj ();
		countOfMagic magic = Add<countOfMagic> ();
		magic.totalMagic = 5;
		dilogueText text = Add<dilogueText> ();
		text.hulkText = Add<Text> ();
		text.spiderText = Add<Text> ();
		text.superText = Add<Text> ();
		cutScene cut = Add<cutScene> ();
		cut.video = Objs (10);
		cut.dilogueCanvas = Obj (false);
		cut.allScripts = Obj (false);
		showCutSceneOnStart tap = Add<showCutSceneOnStart> ();
		tap.fightAssets = Obj ();
		tap.fadeImage = Obj (false);
		offEnemyOnStart enemies = Add<offEnemyOnStart> ();
		enemies.enemiesObject = Obj ();
		onDilogBoxForLevel3 box = Add<onDilogBoxForLevel3> ();
		box.dilogueImage = Obj (false);
		Engine.Frame ();
		Assert.True (levels.levels [2].activeSelf);
		Assert.True (bike.bikeAssets.activeSelf);
		Assert.False (bike.fightAssets.activeSelf);
		Assert.Equal (-64.4f, position.bike.transform.localPosition.x);
		Assert.Equal (-140.1f, position.player.transform.localPosition.x);
		Assert.Equal (0, magic.totalMagic);
		Assert.Equal ("Catch them before they leave their place.", text.spiderText.text);
		Assert.True (cut.video [2].activeSelf);
		Assert.False (tap.fightAssets.activeSelf);
		Assert.False (enemies.enemiesObject.activeSelf);
		Engine.Run (1.1f);
		Assert.True (box.dilogueImage.activeSelf);
		// tapHere swaps in the fight assets with a fade and hides itself. The cut scene then hands
		// over to the dialogue canvas and scripts between 9.8 and 10.0 s after start.
		tap.tapHere ();
		Assert.True (tap.fightAssets.activeSelf && tap.fadeImage.activeSelf);
		Assert.False (tap.gameObject.activeSelf);
		Engine.Run (8.7f);
		Assert.False (cut.dilogueCanvas.activeSelf);
		Engine.Run (0.2f);
		Assert.True (cut.dilogueCanvas.activeSelf && cut.allScripts.activeSelf);
		Assert.False (cut.gameObject.activeSelf);
	}

	[Fact]
	public void UnknownLevelOrHeroLeavesWhatTheSceneSet () {
		PlayerPrefs.SetString ("levelName1", "11");
		PlayerPrefs.SetString ("levelName", "9");
		PlayerPrefs.SetString ("player", "New Batman");
		showLevelsOnStart levels = Add<showLevelsOnStart> ();
		levels.levels = Objs (10);
		ShowBikeLevelOnStart bike = Add<ShowBikeLevelOnStart> ();
		bike.bikeAssets = Obj (false);
		bike.fightAssets = Obj (false);
		showEnemyOnStartOfFighting show = Add<showEnemyOnStartOfFighting> ();
		GameObject[] enemies = Objs (4);
		show.enemySpider = enemies [0];
		show.enemyBald = enemies [1];
		show.enemyHulk = enemies [2];
		show.gangster_enemy = enemies [3];
		fightingEnemyCounter counter = Add<fightingEnemyCounter> ();
		counter.countOfEnemy = 7;
		Engine.Run (1);
		Assert.DoesNotContain (levels.levels, l => l.activeSelf);
		Assert.DoesNotContain (enemies, e => e.activeSelf);
		Assert.True (bike.fightAssets.activeSelf);
		Assert.False (bike.bikeAssets.activeSelf);
		Assert.Equal (7, counter.countOfEnemy);
	}

	[Fact]
	public void HeroSetUpFollowsPlayer () {
		PlayerPrefs.SetString ("player", "New Superman");
		hazeScript haze = Add<hazeScript> ();
		haze.spiderHaze = Obj ();
		haze.superHaze = Obj ();
		haze.hulkHaze = Obj ();
		imageOnPowerBar bar = Add<imageOnPowerBar> ();
		bar.superImage = new Sprite ();
		bar.realImage = Add<Image> ().gameObject;
		doMagic magic = Add<doMagic> ();
		magic.CircleSuper = Obj (false);
		GameObject rider = Obj (false);
		Animator animator = rider.AddComponent<Animator> ();
		Motorbike_Controller bike = Add<Motorbike_Controller> ();
		characterControllerLeft left = Add<characterControllerLeft> ();
		left.super = rider;
		left.bike = bike.gameObject;
		characterControllerRight right = Add<characterControllerRight> ();
		right.super = rider;
		right.bike = bike.gameObject;
		characterControllerReverse reverse = Add<characterControllerReverse> ();
		reverse.super = rider;
		reverse.bike = bike.gameObject;
		// Only the left and reverse buttons are pressed, so only those animator flags may turn on.
		left.gameObject.AddComponent<UIButton> ().buttonPressed = true;
		right.gameObject.AddComponent<UIButton> ();
		reverse.gameObject.AddComponent<UIButton> ().buttonPressed = true;
		bike.currentSpeed = 1;
		Engine.Frame ();
		Assert.True (rider.activeSelf);
		Assert.Same (bar.superImage, bar.realImage.GetComponent<Image> ().sprite);
		Assert.Same (magic.CircleSuper, magic.magicCircle);
		Assert.False (animator.GetBool ("isLeft") || animator.GetBool ("isReverse"));
		// At speed 1 no flag is set and at 1.5 the pressed ones are, so the speed threshold lies
		// between them.
		bike.currentSpeed = 1.5f;
		Engine.Frame ();
		Assert.True (animator.GetBool ("isLeft") && animator.GetBool ("isReverse"));
		Assert.False (animator.GetBool ("isRight"));
		// The super haze gives way to the other two between 4.9 and 5.0 s.
		Engine.Run (4.9f);
		Assert.True (haze.superHaze.activeSelf);
		Engine.Run (0.1f);
		Assert.False (haze.superHaze.activeSelf);
		Assert.True (haze.spiderHaze.activeSelf && haze.hulkHaze.activeSelf);
	}

	/// <summary>
	/// Builds one inactive dialogue box as a child of the dialogue object. Its typing component
	/// points back to the dialogue, and its text starts as "&lt;name&gt; line", which the test
	/// expects to read the same after typing.
	/// </summary>
	static typeMyText Box (string name, startDilogue dialogue) {
		GameObject box = Obj (false, dialogue.gameObject);
		box.name = name;
		box.AddComponent<AudioSource> ();
		typeMyText typing = box.AddComponent<typeMyText> ();
		typing.textComp = Add<Text> ();
		typing.textComp.text = name + " line";
		typing.scr = dialogue;
		return typing;
	}

	[Theory]
	[InlineData ("2")]
	[InlineData ("7")]
	public void DialogueTypesHulkSpiderSuperThenRestoresTheCanvas (string level) {
		PlayerPrefs.SetString ("levelName1", level);
		startDilogue dialogue = Add<startDilogue> ();
		dialogue.fightingAssets = Add<Canvas> ().gameObject;
		dialogue.bikeAssets = Add<Canvas> ().gameObject;
		typeMyText hulk = Box ("Hulk", dialogue), spider = Box ("Spider", dialogue), super = Box ("Super", dialogue);
		dialogue.hulkBox = hulk.gameObject;
		// The boxes form a chain: hulk hands on to spider through spiderDialgue, and spider to
		// super through superDialgue.
		dialogue.spiderBox = hulk.spiderDialgue = spider.gameObject;
		dialogue.superBox = spider.superDialgue = super.gameObject;
		WriteTextOnDilogue objective = Add<WriteTextOnDilogue> ();
		objective.textComp = Add<Text> ();
		objective.textComp.text = "Win";
		objective.objectivePanel = Obj (false);
		Engine.Frame ();
		Assert.Equal (level == "7", dialogue.fightingAssets.GetComponent<Canvas> ().enabled);
		Engine.Run (1);
		Assert.Equal ("Hulk line", hulk.textComp.text);
		Assert.Equal ("Win", objective.textComp.text);
		Assert.True (objective.objectivePanel.activeSelf);
		Assert.False (spider.gameObject.activeSelf);
		Engine.Run (1.5f);
		Assert.False (hulk.gameObject.activeSelf);
		Assert.True (spider.gameObject.activeSelf);
		Assert.False (objective.objectivePanel.activeSelf);
		Engine.Run (2);
		Assert.False (spider.gameObject.activeSelf);
		Assert.True (super.gameObject.activeSelf);
		Engine.Run (2.5f);
		Assert.False (dialogue.gameObject.activeSelf);
		Assert.True (dialogue.fightingAssets.GetComponent<Canvas> ().enabled);
	}

	[Fact]
	public void BikeSectionDropLeaveSoundAndCrack () {
		PlayerPrefs.SetString ("levelName1", "7");
		onBikeDropButton drop = Add<onBikeDropButton> ();
		drop.bikeDropButton = Obj (false);
		Rigidbody body = drop.gameObject.AddComponent<Rigidbody> ();
		Collider stop = Add<Collider> ();
		stop.gameObject.tag = "stopPointforBike";
		drop.gameObject.SendMessage ("OnTriggerEnter", stop);
		Assert.True (drop.bikeDropButton.activeSelf && body.isKinematic);

		SetUiOnBikeLeaveButton leave = Add<SetUiOnBikeLeaveButton> ();
		leave.bikeAssets = Obj ();
		leave.fighAssets = Obj (false);
		leave.level7UI = Obj (false);
		leave.enemiesToBetrue7 = Obj (false);
		leave.fadeImage7 = Obj (false);
		leave.extraAssets7 = Obj ();
		// do1 swaps the bike and extra assets for the level-7 fight setup.
		leave.do1 ();
		Assert.False (leave.bikeAssets.activeSelf || leave.extraAssets7.activeSelf);
		Assert.True (leave.fighAssets.activeSelf && leave.level7UI.activeSelf && leave.enemiesToBetrue7.activeSelf && leave.fadeImage7.activeSelf);

		fightingAssetOnforLevel3 level3 = Add<fightingAssetOnforLevel3> ();
		level3.bikeAssets = Obj ();
		level3.extraAssets = Obj ();
		level3.fighAssets = Obj (false);
		level3.fadeImage = Obj (false);
		level3.enemiesToBetrue = Obj (false);
		// onFight does the same swap with the level-3 fields.
		level3.onFight ();
		Assert.False (level3.bikeAssets.activeSelf || level3.extraAssets.activeSelf);
		Assert.True (level3.fighAssets.activeSelf && level3.fadeImage.activeSelf && level3.enemiesToBetrue.activeSelf);

		bikeSound sound = Add<bikeSound> ();
		sound.soundOfBike = Obj (false);
		sound.onSound ();
		Assert.True (sound.soundOfBike.activeSelf);
		sound.offSound ();
		Assert.False (sound.soundOfBike.activeSelf);

		// The player gets two children, the first active and the second inactive. The second is
		// expected to be the effect doCrack turns on between 1.1 and 1.3 s and off again by 2.3 s.
		crackOnJump crack = Add<crackOnJump> ();
		crack.player = Obj ();
		Obj (true, crack.player);
		GameObject effect = Obj (false, crack.player);
		Engine.Frame ();
		crack.doCrack ();
		Engine.Run (1.1f);
		Assert.False (effect.activeSelf);
		Engine.Run (0.2f);
		Assert.True (effect.activeSelf);
		Engine.Run (1);
		Assert.False (effect.activeSelf);
	}

	[Fact]
	public void MagicSpendsChargesAndShowsTheCircleTwoSeconds () {
		PlayerPrefs.SetString ("levelName1", "7");
		countOfMagic count = Add<countOfMagic> ();
		onMagicButton button = Add<onMagicButton> ();
		button.scr = count;
		button.magicButton = Obj (false);
		doMagic magic = Add<doMagic> ();
		magic.scr = count;
		magic.magicCircle = Obj (false);
		Engine.Frame ();
		Assert.Equal (1, count.totalMagic);
		Assert.True (button.magicButton.activeSelf);
		magic.createMagic ();
		Engine.Frame ();
		Assert.True (magic.magicCircle.activeSelf);
		Assert.Equal (0, count.totalMagic);
		Assert.False (button.magicButton.activeSelf);
		Engine.Run (1.9f);
		Assert.True (magic.magicCircle.activeSelf);
		Engine.Run (0.1f);
		Assert.False (magic.magicCircle.activeSelf);
	}
}
