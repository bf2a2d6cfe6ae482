// Stand-in of Unity's device and platform services: PlayerPrefs, AudioListener, Screen,
// QualitySettings, Application, SceneManager, Handheld, Debug and the Android bridge. What a real
// phone would do outwardly (a level load, a URL, a quit, a vibration, an Android call) is kept where
// a run can read it.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class PlayerPrefs {
		internal static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static string GetString (string key) {
			return prefs.ContainsKey (key) && prefs [key] is string ? (string)prefs [key] : "";
		}

		public static int GetInt (string key) {
			return prefs.ContainsKey (key) && prefs [key] is int ? (int)prefs [key] : 0;
		}

		public static void SetString (string key, string value) {
			prefs [key] = value;
		}

		public static void SetInt (string key, int value) {
			prefs [key] = value;
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Screen {
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class QualitySettings {
		internal static int level;

		public static void SetQualityLevel (int index) {
			level = index;
		}

		public static int GetQualityLevel () {
			return level;
		}
	}

	public static class Application {
		public static bool isEditor;
		public static string persistentDataPath = Path.Combine (Path.GetTempPath (), "persistentData");
		public static int loadedLevel { get; private set; }
		/// <summary>
		/// Every level asked for, by name or by index; the host builds the next scene.
		/// </summary>
		public static List<string> levelsAskedFor = new List<string> ();
		public static string openedURL;
		public static bool hasQuit;

		public static void LoadLevel (string name) {
			levelsAskedFor.Add (name);
		}

		public static void LoadLevel (int index) {
			levelsAskedFor.Add (index.ToString ());
			loadedLevel = index;
		}

		public static void Quit () {
			hasQuit = true;
		}

		public static void OpenURL (string url) {
			openedURL = url;
		}

		internal static void Reset () {
			isEditor = false;
			loadedLevel = 0;
			levelsAskedFor.Clear ();
			openedURL = null;
			hasQuit = false;
		}
	}

	public static class Handheld {
		public static int vibrations;

		public static void Vibrate () {
			vibrations++;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	/// <summary>
	/// Records each call as "class.method(arguments)" and hands back a new object where one is
	/// asked for; a static field gives its own name.
	/// </summary>
	public class AndroidJavaObject {
		public static List<string> calls = new List<string> ();
		string className;

		public AndroidJavaObject (string className, params object[] args) {
			this.className = className;
		}

		public T Call<T> (string methodName, params object[] args) {
			Call (methodName, args);
			return Make<T> (className + "." + methodName + "()");
		}

		public void Call (string methodName, params object[] args) {
			calls.Add (className + "." + methodName + "(" + string.Join (", ", args) + ")");
		}

		public T CallStatic<T> (string methodName, params object[] args) {
			return Call<T> (methodName, args);
		}

		public T GetStatic<T> (string fieldName) {
			return typeof (T) == typeof (string) ? (T)(object)fieldName : Make<T> (className + "." + fieldName);
		}

		static T Make<T> (string name) {
			return (T)(object)new AndroidJavaObject (name);
		}

		public override string ToString () {
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base (className) {
		}
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		public static void LoadScene (int sceneBuildIndex) {
			Application.LoadLevel (sceneBuildIndex);
		}
	}
}
