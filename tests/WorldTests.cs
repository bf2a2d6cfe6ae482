/*
 * Covers scene behaviours that stand alone: screenshot sharing through Android intents, triggers
 * that react to tagged colliders, level start-up settings, and effects driven by frames and time.
 * Triggers are fired by sending OnTriggerEnter or OnTriggerExit messages by hand. Android bridge
 * calls are read back as strings from AndroidJavaObject.calls.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using admob;
using BansheeGz.BGSpline.Components;
using Xunit;

public class WorldTests : SceneTest {

	[Fact]
	public void ShareSavesTheScreenAndSendsTheIntent () {
		ShareImage share = Add<ShareImage> ();
		share.promos = Obj (false);
		string path = Application.persistentDataPath + "/Pinecrest/GamePromo.png";
		Application.isEditor = true;
		share.takeScreenShotAndShare ();
		Engine.Frame ();
		Assert.Empty (AndroidJavaObject.calls);
		// Deleting the file first ensures the PNG read below comes from the run outside the
		// editor.
		File.Delete (path);
		Application.isEditor = false;
		share.takeScreenShotAndShare ();
		Assert.True (share.promos.activeSelf);
		Engine.Frame ();
		Assert.False (share.promos.activeSelf);
		byte[] png = File.ReadAllBytes (path);
		Assert.Equal (new byte[] { 0, 0, 5, 0, 0, 0, 2, 208 }, png [16..24]);
		Assert.Contains ("android.net.Uri.parse(file://" + path + ")", AndroidJavaObject.calls);
		Assert.Contains ("android.content.Intent.setType(image/png)", AndroidJavaObject.calls);
		Assert.Equal ("com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent)", AndroidJavaObject.calls [^1]);
	}

	[Fact]
	public void PlayerEnteringShowsTheEnemyAndRemovesTheMarker () {
		onEnemy trigger = Add<onEnemy> ();
		trigger.enemy = Obj (false);
		trigger.gameObject.AddComponent<MapMarker> ();
		Collider body = Add<Collider> ();
		body.gameObject.tag = "Enemy";
		trigger.gameObject.SendMessage ("OnTriggerEnter", body);
		Assert.False (trigger.enemy.activeSelf);
		body.gameObject.tag = "Player";
		trigger.gameObject.SendMessage ("OnTriggerEnter", body);
		Assert.True (trigger.enemy.activeSelf);
		Assert.Null (trigger.GetComponent<MapMarker> ());
		Assert.False (trigger.gameObject.activeSelf);
	}

	[Fact]
	public void TrafficStopsWhilePlayerOrEnemyIsInTheTrigger () {
		stopTheCar stop = Add<stopTheCar> ();
		BGCcCursorChangeLinear cursor = Add<BGCcCursorChangeLinear> ();
		cursor.Speed = 5;
		stop.path = cursor.gameObject;
		Collider body = Add<Collider> ();
		stop.gameObject.SendMessage ("OnTriggerEnter", body);
		Assert.Equal (5, cursor.Speed);
		body.gameObject.tag = "Enemy";
		stop.gameObject.SendMessage ("OnTriggerEnter", body);
		Assert.Equal (0, cursor.Speed);
		stop.gameObject.SendMessage ("OnTriggerExit", body);
		Assert.Equal (5, cursor.Speed);
		body.gameObject.tag = "Player";
		stop.gameObject.SendMessage ("OnTriggerEnter", body);
		Assert.Equal (0, cursor.Speed);
	}

	[Fact]
	public void LevelFacesThePlayerAndSetsGameSound () {
		GameObject player = Obj ();
		player.tag = "Player";
		player.transform.position = new Vector3 (10, 0, 0);
		lookAtMyPlayer look = Add<lookAtMyPlayer> ();
		menuScr.musicVal = 8;
		menuScr.soundVal = 0.6f;
		soundMangerForGame sound = Add<AudioSource> ().gameObject.AddComponent<soundMangerForGame> ();
		Time.timeScale = 0.0001f;
		Engine.Frame ();
		Assert.Equal (90, look.transform.eulerAngles.y, 3);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (0.5f, sound.GetComponent<AudioSource> ().volume);
		Assert.Equal (0.6f, AudioListener.volume);
		Assert.Equal (1, Admob.Instance ().banners);
	}

	[Fact]
	public void EffectsFollowFramesAndTime () {
		fadeImage fade = Add<Image> ().gameObject.AddComponent<fadeImage> ();
		animateImages frames = Add<animateImages> ();
		frames.gifImage = Add<Image> ();
		frames.frames = new Sprite[8];
		for (int i = 0; i < 8; i++) {
			frames.frames [i] = new Sprite ();
		}
		rotateCircle circle = Add<rotateCircle> ();
		rotateLoadingCircle loading = Add<rotateLoadingCircle> ();
		loading.circle1 = Obj ();
		loading.circle2 = Obj ();
		destroyDust dust = Add<destroyDust> ();
		Add<DestroyClickSound> ().gameObject.tag = "click";
		Engine.Run (0.5f);
		Assert.Equal (210, circle.transform.eulerAngles.z, 3);
		Assert.Equal (210, loading.circle1.transform.eulerAngles.z, 3);
		Assert.Equal (0, loading.circle2.transform.eulerAngles.z);
		Assert.Same (frames.frames [5], frames.gifImage.sprite);
		Assert.True (fade.gameObject.activeSelf);
		Assert.NotNull (GameObject.FindGameObjectWithTag ("click"));
		Engine.Run (0.4f);
		Assert.Same (frames.frames [1], frames.gifImage.sprite);
		Assert.False (fade.gameObject.activeSelf);
		Assert.Null (GameObject.FindGameObjectWithTag ("click"));
		Assert.True (dust.gameObject.activeSelf);
		Engine.Run (0.2f);
		Assert.False (dust.gameObject.activeSelf);
	}
}
