// Stand-in of the Unity engine's player loop, which Unity has no member for. A run plays the host:
// it builds a scene from GameObjects, then calls Engine.Frame or Engine.Run to let time pass, and
// Engine.Reset before the next run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		internal class Call {
			public MonoBehaviour target;
			public string method;
			public double due;
		}

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public double until;
			public int afterFrame;
			public bool endOfFrame;
		}

		internal static List<GameObject> scene = new List<GameObject> ();
		static List<Call> invokes = new List<Call> ();
		static List<Routine> routines = new List<Routine> ();
		internal static double time;
		internal static float timeScale = 1;
		static int frame;

		/// <summary>
		/// One frame of 1/60 s real time: clock, Awake, Start, Update, Invoke, coroutines, end of
		/// frame.
		/// </summary>
		public static void Frame () {
			frame++;
			time += timeScale / 60.0;

			bool woke = true;
			while (woke) {
				woke = false;
				foreach (MonoBehaviour b in Behaviours ()) {
					if (!b.awoken && b.gameObject.activeInHierarchy) {
						b.awoken = woke = true;
						Send (b, "Awake");
					}
				}
				foreach (MonoBehaviour b in Behaviours ()) {
					if (b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy) {
						b.started = woke = true;
						Send (b, "Start");
					}
				}
			}

			foreach (MonoBehaviour b in Behaviours ()) {
				if (b.started && b.enabled && b.gameObject.activeInHierarchy && !b.destroyed) {
					Send (b, "Update");
				}
			}

			foreach (Call c in invokes.ToArray ()) {
				if (timeScale > 0 && time >= c.due - 1e-9) {
					invokes.Remove (c);
					if (!c.target.destroyed) {
						Send (c.target, c.method);
					}
				}
			}

			foreach (Routine r in routines.ToArray ()) {
				if (!r.endOfFrame && frame > r.afterFrame && time >= r.until - 1e-9) {
					Step (r);
				}
			}
			foreach (Routine r in routines.ToArray ()) {
				if (r.endOfFrame) {
					r.endOfFrame = false;
					Step (r);
				}
			}
		}

		/// <summary>
		/// Runs frames until that many seconds of real time have passed.
		/// </summary>
		public static void Run (float seconds) {
			for (int n = (int)Math.Round (seconds * 60); n > 0; n--) {
				Frame ();
			}
		}

		/// <summary>
		/// Empties the scene and clears the clock, the saved prefs and every record, for the next run.
		/// </summary>
		public static void Reset () {
			scene.Clear ();
			invokes.Clear ();
			routines.Clear ();
			time = 0;
			timeScale = 1;
			frame = 0;
			PlayerPrefs.prefs.Clear ();
			AudioListener.volume = 1;
			QualitySettings.level = 0;
			Application.Reset ();
			Handheld.vibrations = 0;
			AndroidJavaObject.calls.Clear ();
			Advertisements.Advertisement.Reset ();
			Heyzap.HZInterstitialAd.Reset ();
			admob.Admob.Reset ();
			GoogleMobileAds.Api.RewardBasedVideoAd.Instance = new GoogleMobileAds.Api.RewardBasedVideoAd ();
		}

		internal static void Invoke (MonoBehaviour target, string method, float delay) {
			invokes.Add (new Call { target = target, method = method, due = time + delay });
		}

		internal static void CancelInvoke (MonoBehaviour target, string method) {
			invokes.RemoveAll (c => c.target == target && c.method == method);
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
			Routine r = new Routine { owner = owner, body = body, afterFrame = -1 };
			routines.Add (r);
			Step (r);
		}

		static void Step (Routine r) {
			if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy || !r.body.MoveNext ()) {
				routines.Remove (r);
				return;
			}
			r.afterFrame = frame;
			r.until = 0;
			if (r.body.Current is WaitForSeconds) {
				r.until = time + ((WaitForSeconds)r.body.Current).seconds;
			}
			r.endOfFrame = r.body.Current is WaitForEndOfFrame;
		}

		static List<MonoBehaviour> Behaviours () {
			List<MonoBehaviour> all = new List<MonoBehaviour> ();
			foreach (GameObject go in scene.ToArray ()) {
				foreach (Component c in go.components.ToArray ()) {
					if (c is MonoBehaviour) {
						all.Add ((MonoBehaviour)c);
					}
				}
			}
			return all;
		}

		/// <summary>
		/// Calls a script's method by name, private ones too; like Unity, an error in a script is
		/// logged and the frame goes on.
		/// </summary>
		internal static void Send (object target, string method, params object[] args) {
			foreach (MethodInfo m in target.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (m.Name == method && m.GetParameters ().Length == args.Length) {
					try {
						m.Invoke (target, args);
					} catch (TargetInvocationException e) {
						Console.Error.WriteLine (target.GetType ().Name + "." + method + ": " + e.InnerException);
					}
					return;
				}
			}
		}
	}
}
