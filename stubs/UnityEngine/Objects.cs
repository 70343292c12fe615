// Stand-in for UnityEngine's object model, not Unity itself: game objects with their components,
// transforms and scripts, kept in the scene that the Engine stand-in has loaded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// A copy of original named "name(Clone)", placed in the loaded scene. The host's prefabs
		/// carry no components or children, so only the object itself is copied.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject (original.name + "(Clone)");
			copy.tag = original.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetActive (original.activeSelf);
			return copy;
		}

		/// <summary>
		/// Takes a game object and its children out of the scene, disabling their scripts.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject g = obj as GameObject;
			if (g == null) {
				return;
			}
			if (g.activeInHierarchy) {
				Engine.Switch (g, false);
			}
			g.destroyed = true;
			g.transform.parent = null;
			Engine.objects.RemoveAll (o => o.IsIn (g));
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool destroyed;
		bool active = true;

		/// <summary>
		/// Belongs to the scene that is loaded, or being built.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy && !Engine.building) {
				Engine.Switch (this, !was);
			}
		}

		internal bool IsIn(GameObject root)
		{
			return this == root || (transform.parent != null && transform.parent.gameObject.IsIn (root));
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T added = new T ();
			added.gameObject = this;
			components.Add (added);
			MonoBehaviour script = added as MonoBehaviour;
			if (script != null && !Engine.building && activeInHierarchy) {
				Engine.Wake (script);
			}
			return added;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) {
				if (c is T) {
					return (T)(object)c;
				}
			}
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T> ().ToArray ();
		}

		/// <summary>
		/// On this object, then on its children, among active objects only.
		/// </summary>
		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy) {
				return default(T);
			}
			T found = GetComponent<T> ();
			foreach (Transform child in transform.children) {
				if (found == null) {
					found = child.gameObject.GetComponentInChildren<T> ();
				}
			}
			return found;
		}

		/// <summary>
		/// Calls methodName, public or private, on each script of this object that has it.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray ()) {
				MonoBehaviour script = c as MonoBehaviour;
				if (script != null) {
					script.Call (methodName, value);
				}
			}
		}

		/// <summary>
		/// The first object of the loaded scene with that name that is active in the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject g in Engine.objects) {
				if (g.name == name && g.activeInHierarchy) {
					return g;
				}
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T> ();
		}

		public override string ToString()
		{
			return gameObject.name;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
			}
		}

		public Transform GetChild(int index)
		{
			return children [index];
		}

		/// <summary>
		/// A direct child with that name, hidden or not.
		/// </summary>
		public Transform Find(string n)
		{
			return children.Find (c => c.gameObject.name == n);
		}

		public void Rotate(Vector3 eulers)
		{
			rotation = Quaternion.Euler (rotation.eulerAngles.x + eulers.x, rotation.eulerAngles.y + eulers.y, rotation.eulerAngles.z + eulers.z);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value) {
					return;
				}
				isEnabled = value;
				MonoBehaviour script = this as MonoBehaviour;
				if (script != null && script.awoken && gameObject.activeInHierarchy) {
					script.Call (value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public static void print(object message)
		{
			Debug.Log (message);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.Run (this, routine);
		}

		/// <summary>
		/// Calls the method of that name, public or private, if this script has it; what it
		/// throws is printed, as in Unity's console.
		/// </summary>
		internal void Call(string method, params object[] args)
		{
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters ().Length != args.Length) {
				return;
			}
			try {
				m.Invoke (this, args);
			} catch (TargetInvocationException e) {
				Debug.LogException (e.InnerException);
			}
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float wait;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
