// Stand-in of Unity's scene objects: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform, with the members the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Unlike Unity, which finishes destruction after the current frame's Update loop, this
		/// stub acts at once. A component leaves its object's list, and a GameObject leaves
		/// Engine.scene with all its descendants, before the call returns.
		/// </summary>
		public static void Destroy (Object obj) {
			obj.destroyed = true;
			if (obj is Component) {
				((Component)obj).gameObject.components.Remove ((Component)obj);
				return;
			}
			GameObject go = obj as GameObject;
			if (go == null) {
				return;
			}
			Engine.scene.Remove (go);
			foreach (Component c in go.components) {
				c.destroyed = true;
			}
			foreach (Transform child in go.transform.children.ToArray ()) {
				Destroy (child.gameObject);
			}
			go.transform.SetParent (null);
		}

		/// <summary>
		/// A copy of the object and its components, at the root of the scene.
		/// </summary>
		public static GameObject Instantiate (GameObject original) {
			// Unity's Instantiate also copies the object's children. This stub copies only the
			// object's own components, shallowly through MemberwiseClone, and not its hierarchy.
			GameObject copy = new GameObject (original.name + "(Clone)");
			copy.tag = original.tag;
			copy.SetActive (original.activeSelf);
			copy.transform.localPosition = original.transform.position;
			copy.transform.eulerAngles = original.transform.eulerAngles;
			foreach (Component c in original.components) {
				if (!(c is Transform)) {
					copy.components.Add (c.CopyTo (copy));
				}
			}
			return copy;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		public string tag = "Untagged";

		public GameObject (string name = "New Game Object") {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.scene.Add (this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy {
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T GetComponent<T> () {
			foreach (Component c in components) {
				if (c is T) {
					return (T)(object)c;
				}
			}
			return default (T);
		}

		public T AddComponent<T> () where T : Component, new () {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			foreach (GameObject go in Engine.scene) {
				if (go.tag == tag && go.activeInHierarchy) {
					return go;
				}
			}
			return null;
		}

		/// <summary>
		/// Calls the named method on every script of the object, as the host delivers
		/// OnTriggerEnter and OnTriggerExit.
		/// </summary>
		public void SendMessage (string methodName, object value) {
			// Unity's SendMessage by default logs an error when no script has the method. Here
			// nothing happens.
			foreach (Component c in components.ToArray ()) {
				if (c is MonoBehaviour) {
					Engine.Send (c, methodName, value);
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		internal Component CopyTo (GameObject owner) {
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			if (copy is MonoBehaviour) {
				((MonoBehaviour)copy).awoken = ((MonoBehaviour)copy).started = false;
			}
			return copy;
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void Invoke (string methodName, float time) {
			Engine.Invoke (this, methodName, time);
		}

		public void CancelInvoke (string methodName) {
			Engine.CancelInvoke (this, methodName);
		}

		public void StartCoroutine (IEnumerator routine) {
			Engine.StartCoroutine (this, routine);
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public class Transform : Component {
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 eulerAngles;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set { SetParent (value); }
		}

		public int childCount { get { return children.Count; } }

		/// <summary>
		/// Unity's SetParent keeps the world position by default. This stub keeps localPosition
		/// instead, so the world position shifts with the new parent.
		/// </summary>
		public void SetParent (Transform p) {
			if (parentTransform != null) {
				parentTransform.children.Remove (this);
			}
			parentTransform = p;
			if (p != null) {
				p.children.Add (this);
			}
		}

		public Transform GetChild (int index) {
			return children [index];
		}

		public void Rotate (float x, float y, float z) {
			eulerAngles = Angles (eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
		}

		/// <summary>
		/// Turns the object so that its forward axis points at the target.
		/// </summary>
		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			double yaw = Math.Atan2 (d.x, d.z) * 180 / Math.PI;
			double pitch = -Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z)) * 180 / Math.PI;
			eulerAngles = Angles ((float)pitch, (float)yaw, 0);
		}

		static Vector3 Angles (float x, float y, float z) {
			return new Vector3 ((x % 360 + 360) % 360, (y % 360 + 360) % 360, (z % 360 + 360) % 360);
		}
	}
}
