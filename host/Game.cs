// The host program: does Unity's part for the game's scripts, and no more. It starts the game at
// its splash screen and reads the player's actions from standard input, one a line, until the input
// ends or the game quits; each line runs at least one frame, before what it shows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
	public static void Main()
	{
		Start ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			Do (line);
		}
	}

	public static void Start()
	{
		Engine.quit = false;
		Scenes.Register ();
		Engine.Begin (0);
	}

	/// <summary>
	/// click NAME, key KEYCODE, wait SECONDS, enter|leave|hit OBJECT OTHER, show NAME.
	/// </summary>
	public static void Do(string line)
	{
		string[] words = line.Split (new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		string command = words [0];
		int frames = 1;
		Action input = null;
		KeyCode key;
		float seconds;
		if (words.Length == 2 && command == "click") {
			input = () => Click (words [1]);
		} else if (words.Length == 2 && command == "key" && Enum.TryParse (words [1], out key) && Enum.IsDefined (key) && key != KeyCode.None) {
			input = () => Engine.Press (key);
		} else if (words.Length == 2 && command == "wait" && float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
			frames = Math.Max (1, (int)Math.Round (seconds / Engine.FrameTime));
		} else if (words.Length == 3 && (command == "enter" || command == "leave" || command == "hit")) {
			input = () => Contact (command, words [1], words [2]);
		} else if (words.Length == 2 && command == "show") {
			Engine.Frame ();
			Show (words [1]);
			return;
		} else {
			Console.WriteLine ("Unknown command: " + line);
		}
		Engine.Frame (input);
		for (int i = 1; i < frames; i++) {
			Engine.Frame ();
		}
	}

	/// <summary>
	/// The shown object of that name, else a hidden one.
	/// </summary>
	public static GameObject Named(string name)
	{
		GameObject[] named = Engine.Objects ().Where (g => g.name == name).ToArray ();
		return named.FirstOrDefault (g => g.activeInHierarchy) ?? named.FirstOrDefault ();
	}

	static void Click(string name)
	{
		GameObject tapped = Named (name);
		Button button = tapped == null ? null : tapped.GetComponent<Button> ();
		if (button == null) {
			Console.WriteLine ("No button named " + name);
		} else if (!tapped.activeInHierarchy) {
			Console.WriteLine (name + " is hidden");
		} else if (!button.interactable) {
			Console.WriteLine (name + " is not interactable");
		} else {
			try {
				button.onClick.Invoke ();
			} catch (Exception e) {
				Debug.LogException (e);
			}
		}
	}

	static void Contact(string command, string name, string otherName)
	{
		GameObject target = Named (name);
		GameObject other = Named (otherName);
		if (target == null || other == null) {
			Console.WriteLine ("No object named " + (target == null ? name : otherName));
		} else if (!target.activeInHierarchy || !other.activeInHierarchy) {
			Console.WriteLine ((target.activeInHierarchy ? otherName : name) + " is hidden");
		} else if (command == "enter") {
			Engine.Enter (target, other);
		} else if (command == "leave") {
			Engine.Leave (target, other);
		} else {
			Engine.Hit (target, other);
		}
	}

	/// <summary>
	/// A scene object's shown state and its components' public values; for a type, its public
	/// static values and those of its Instance or instance.
	/// </summary>
	static void Show(string name)
	{
		GameObject shown = Named (name);
		Assembly game = typeof(GameManager).Assembly;
		Type type = game.GetType (name) ?? game.GetType ("UnityEngine." + name);
		if (shown != null) {
			Console.WriteLine (name + (shown.activeInHierarchy ? " shown" : " hidden"));
			foreach (Component c in shown.GetComponents<Component> ()) {
				Console.WriteLine ("  " + c.GetType ().Name + ": " + Values (c.GetType (), c));
			}
		} else if (type != null) {
			Console.WriteLine (name + ": " + Values (type, null));
			MemberInfo single = type.GetMember ("Instance").Concat (type.GetMember ("instance")).FirstOrDefault ();
			object instance = single is FieldInfo ? ((FieldInfo)single).GetValue (null) : single is PropertyInfo ? ((PropertyInfo)single).GetValue (null) : null;
			if (instance != null) {
				Console.WriteLine ("  " + Values (type, instance));
			}
		} else {
			Console.WriteLine ("Nothing named " + name);
		}
	}

	static string Values(Type type, object target)
	{
		BindingFlags kind = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
		List<string> values = new List<string> ();
		foreach (MemberInfo member in type.GetMembers (kind)) {
			if (member.DeclaringType == typeof(UnityEngine.Object) || member.DeclaringType == typeof(Component)) {
				continue;
			}
			if (member is FieldInfo) {
				values.Add (member.Name + "=" + Text (((FieldInfo)member).GetValue (target)));
			}
			if (member is PropertyInfo && ((PropertyInfo)member).GetIndexParameters ().Length == 0) {
				values.Add (member.Name + "=" + Text (((PropertyInfo)member).GetValue (target)));
			}
		}
		return string.Join (", ", values);
	}

	static string Text(object value)
	{
		if (value == null) {
			return "null";
		}
		if (value is IEnumerable && !(value is string)) {
			return "[" + string.Join (", ", ((IEnumerable)value).Cast<object> ().Select (Text)) + "]";
		}
		return Convert.ToString (value, CultureInfo.InvariantCulture);
	}
}
