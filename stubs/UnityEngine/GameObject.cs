// Stand-in for the Unity engine's scene objects (not the engine): GameObject, Component, Behaviour,
// MonoBehaviour, Transform, Vector3, AudioSource and Collider, with only the members that the
// scripts in src/ and the example call. Engine.cs runs them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x;
		public float y;
		public float z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float f) { return new Vector3 (a.x * f, a.y * f, a.z * f); }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public static Vector3 Scale (Vector3 a, Vector3 b) { return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z); }
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class Collider : Component {
	}

	public class AudioSource : Behaviour {
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		/// <summary>Calls this behaviour's method of that name, if it has one, as the engine's messages do.</summary>
		internal object Call (string method, object arg = null) {
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return null;
			return m.Invoke (this, m.GetParameters ().Length == 0 ? null : new object[] { arg });
		}

		public void StartCoroutine (string methodName) {
			Engine.StartRoutine (this, methodName, (IEnumerator)Call (methodName));
		}

		public void StopCoroutine (string methodName) {
			Engine.routines.RemoveAll (r => r.owner == this && r.name == methodName);
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		public Vector3 localEulerAngles;
		public Transform parent;

		Vector3 lossyScale { get { return parent == null ? localScale : Vector3.Scale (parent.lossyScale, localScale); } }

		/// <summary>World position: the parents' positions and scales applied, no rotation.</summary>
		public Vector3 position {
			get {
				if (parent == null)
					return localPosition;
				return parent.position + Vector3.Scale (parent.lossyScale, localPosition);
			}
			set {
				if (parent == null) {
					localPosition = value;
					return;
				}
				Vector3 s = parent.lossyScale, d = value - parent.position;
				localPosition = new Vector3 (d.x / s.x, d.y / s.y, d.z / s.z);
			}
		}
	}

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		bool active = true;

		/// <summary>Creates the object in the scene being loaded or shown.</summary>
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) {
			active = value;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		/// <summary>Calls the method of that name on every behaviour of this object that has it.</summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour)
					((MonoBehaviour)c).Call (methodName, value);
		}

		/// <summary>The first object active in its hierarchy named name, or at the path "a/b/c" (each part the child of the one before).</summary>
		public static GameObject Find (string name) {
			string[] parts = name.Split ('/');
			foreach (GameObject go in Engine.objects) {
				Transform t = go.transform;
				int i = parts.Length - 1;
				while (i >= 0 && t != null && t.gameObject.name == parts[i]) {
					t = t.parent;
					i--;
				}
				if (i < 0 && go.activeInHierarchy)
					return go;
			}
			return null;
		}
	}
}
