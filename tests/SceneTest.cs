/*
 * Base for every scene test. xUnit creates a new instance per test, so the constructor resets the
 * engine and the static fields that would otherwise carry over from one test to the next. Parallel
 * runs are off because all tests share that global state.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class SceneTest {

	protected SceneTest () {
		Engine.Reset ();
		menuScr.musicVal = menuScr.soundVal = 0;
		myGameStats.dummy = myGameStats.dummy2 = myGameStats1.dummy = myGameStats1.dummy2 = 0;
	}

	protected static GameObject Obj (bool active = true, GameObject parent = null) {
		GameObject go = new GameObject ();
		go.SetActive (active);
		go.transform.SetParent (parent == null ? null : parent.transform);
		return go;
	}

	protected static T Add<T> (bool active = true) where T : Component, new () {
		return Obj (active).AddComponent<T> ();
	}

	/// <summary>
	/// The copy source sits under an inactive parent, so Cloned only finds active copies made from
	/// it.
	/// </summary>
	protected static GameObject Prefab () {
		GameObject prefab = Obj (true, Obj (false));
		prefab.tag = "clone";
		return prefab;
	}

	protected static bool Cloned () {
		return GameObject.FindGameObjectWithTag ("clone") != null;
	}

	/// <summary>
	/// Needs at least one requested level.
	/// </summary>
	protected static string LastLevel () {
		return Application.levelsAskedFor [Application.levelsAskedFor.Count - 1];
	}

	protected static myGameStats1 FightStats () {
		myGameStats1 stats = Add<myGameStats1> ();
		stats.Pause_panel = Add<Animation> ().gameObject;
		stats.Fail_Panel = Obj (false);
		stats.Complete_Panel = Obj (false);
		return stats;
	}
}
