// Stand-in for the Unity engine's player loop, not Unity itself: the host registers its scene
// builders here and drives frames, key presses and contacts; the game's scripts get their
// lifecycle calls (Awake, OnEnable, Start, Update, OnDisable), coroutines and trigger and
// collision messages from it.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;

		/// <summary>
		/// Set by Application.Quit; the host stops reading then.
		/// </summary>
		public static bool quit;

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static bool building;
		internal static KeyCode key;
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		static readonly Dictionary<int, string> buildIndexes = new Dictionary<int, string> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly List<GameObject[]> contacts = new List<GameObject[]> ();
		static string pending;

		/// <summary>
		/// A scene that Application.LoadLevel reaches by name, and by build index unless that is -1.
		/// </summary>
		public static void Register(string name, int buildIndex, Action build)
		{
			builders [name] = build;
			if (buildIndex >= 0) {
				buildIndexes [buildIndex] = name;
			}
		}

		internal static void Load(string name)
		{
			pending = name;
		}

		internal static void Load(int buildIndex)
		{
			if (buildIndexes.ContainsKey (buildIndex)) {
				pending = buildIndexes [buildIndex];
			} else {
				Debug.Log ("Scene with build index " + buildIndex + " couldn't be loaded");
			}
		}

		/// <summary>
		/// Loads the scene at once, as the game starts.
		/// </summary>
		public static void Begin(int buildIndex)
		{
			Load (buildIndex);
			Swap ();
		}

		/// <summary>
		/// An object of the host's own, outside every scene: a prefab that Instantiate copies.
		/// </summary>
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject (name);
			objects.Remove (prefab);
			return prefab;
		}

		public static IEnumerable<GameObject> Objects()
		{
			return objects;
		}

		/// <summary>
		/// The key is down for the frame in which this is called.
		/// </summary>
		public static void Press(KeyCode pressed)
		{
			key = pressed;
		}

		/// <summary>
		/// other's collider goes into trigger's: both get OnTriggerEnter, then OnTriggerStay each
		/// physics step while both are active.
		/// </summary>
		public static void Enter(GameObject trigger, GameObject other)
		{
			contacts.Add (new GameObject[] { trigger, other });
			Touch ("OnTriggerEnter", trigger, other);
		}

		public static void Leave(GameObject trigger, GameObject other)
		{
			contacts.RemoveAll (c => c [0] == trigger && c [1] == other);
			Touch ("OnTriggerExit", trigger, other);
		}

		public static void Hit(GameObject target, GameObject other)
		{
			target.SendMessage ("OnCollisionEnter", new Collision { gameObject = other });
			other.SendMessage ("OnCollisionEnter", new Collision { gameObject = target });
		}

		static void Touch(string message, GameObject trigger, GameObject other)
		{
			trigger.SendMessage (message, other.GetComponent<Collider> ());
			other.SendMessage (message, trigger.GetComponent<Collider> ());
		}

		/// <summary>
		/// One frame: Start for new scripts, the player's input, a physics step, Update, coroutines,
		/// fades, then the scene that was asked for.
		/// </summary>
		public static void Frame(Action input = null)
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			foreach (MonoBehaviour script in Live ()) {
				if (!script.started && script.enabled && script.gameObject.activeInHierarchy) {
					script.started = true;
					script.Call ("Start");
				}
			}
			if (input != null) {
				input ();
			}
			if (Time.timeScale > 0) {
				foreach (GameObject[] contact in contacts.ToArray ()) {
					if (contact [0].activeInHierarchy && contact [1].activeInHierarchy) {
						Touch ("OnTriggerStay", contact [0], contact [1]);
					}
				}
			}
			foreach (MonoBehaviour script in Live ()) {
				if (script.started && script.enabled && script.gameObject.activeInHierarchy) {
					script.Call ("Update");
				}
			}
			foreach (Coroutine routine in coroutines.ToArray ()) {
				if (coroutines.Contains (routine)) {
					routine.wait -= Time.deltaTime;
					if (routine.wait < 0.001f && !Step (routine)) {
						coroutines.Remove (routine);
					}
				}
			}
			foreach (GameObject shown in objects.ToArray ()) {
				Text text = shown.GetComponent<Text> ();
				if (text != null && shown.activeInHierarchy) {
					text.Fade ();
				}
			}
			key = KeyCode.None;
			if (pending != null) {
				Swap ();
			}
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject g in objects.ToArray ()) {
				foreach (Component c in g.components.ToArray ()) {
					if (c is MonoBehaviour) {
						scripts.Add ((MonoBehaviour)c);
					}
				}
			}
			return scripts;
		}

		static void Swap()
		{
			string name = pending;
			pending = null;
			if (!builders.ContainsKey (name)) {
				Debug.Log ("Scene '" + name + "' couldn't be loaded");
				return;
			}
			foreach (GameObject g in objects.ToArray ()) {
				if (g.transform.parent == null && g.activeInHierarchy) {
					Switch (g, false);
				}
			}
			coroutines.Clear ();
			contacts.Clear ();
			objects = new List<GameObject> ();
			Application.loadedLevelName = name;
			building = true;
			builders [name] ();
			building = false;
			foreach (GameObject g in objects.ToArray ()) {
				if (g.transform.parent == null && g.activeInHierarchy) {
					Switch (g, true);
				}
			}
		}

		/// <summary>
		/// g has just become active in the hierarchy, or stopped being so: its scripts and those of
		/// its active children are woken, or disabled with their coroutines stopped.
		/// </summary>
		internal static void Switch(GameObject g, bool on)
		{
			foreach (Component c in g.components.ToArray ()) {
				MonoBehaviour script = c as MonoBehaviour;
				if (script != null && on) {
					Wake (script);
				}
				if (script != null && !on) {
					if (script.awoken && script.enabled) {
						script.Call ("OnDisable");
					}
					coroutines.RemoveAll (r => r.owner == script);
				}
			}
			foreach (Transform child in g.transform.children.ToArray ()) {
				if (child.gameObject.activeSelf) {
					Switch (child.gameObject, on);
				}
			}
		}

		internal static void Wake(MonoBehaviour script)
		{
			if (!script.awoken) {
				script.awoken = true;
				script.Call ("Awake");
			}
			if (script.enabled) {
				script.Call ("OnEnable");
			}
		}

		internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine started = new Coroutine { owner = owner, routine = routine };
			if (Step (started)) {
				coroutines.Add (started);
			}
			return started;
		}

		/// <summary>
		/// Runs a coroutine to its next yield; false once it has ended.
		/// </summary>
		static bool Step(Coroutine routine)
		{
			try {
				if (!routine.routine.MoveNext ()) {
					return false;
				}
			} catch (Exception e) {
				Debug.LogException (e);
				return false;
			}
			WaitForSeconds wait = routine.routine.Current as WaitForSeconds;
			routine.wait = wait == null ? 0 : wait.seconds;
			return true;
		}
	}
}
