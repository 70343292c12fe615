// Stand-in for UnityEngine's values and engine statics, not Unity itself: vectors, rotations and
// colours, time, input, saved preferences, scene loading and the plain settings the game sets.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// current moved at most maxDistanceDelta straight toward target.
		/// </summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float distance = (float)Math.Sqrt (dx * dx + dy * dy + dz * dz);
			if (distance <= maxDistanceDelta || distance == 0) {
				return target;
			}
			float f = maxDistanceDelta / distance;
			return new Vector3 (current.x + dx * f, current.y + dy * f, current.z + dz * f);
		}

		public override string ToString()
		{
			return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	/// <summary>
	/// A rotation kept as its Euler angles, each in 0..360.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3 (Angle (x), Angle (y), Angle (z)) };
		}

		static float Angle(float degrees)
		{
			return (degrees % 360 + 360) % 360;
		}

		public override string ToString()
		{
			return eulerAngles.ToString ();
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString()
		{
			return string.Format (System.Globalization.CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a);
		}
	}

	public class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine (message);
		}

		public static void LogException(Exception exception)
		{
			Console.WriteLine (exception.GetType ().Name + ": " + exception.Message);
		}
	}

	public class Time
	{
		/// <summary>
		/// A frame is 0.02 s of scaled time.
		/// </summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		None,
		Escape,
		R
	}

	public class Input
	{
		/// <summary>
		/// True in the frame in which the host presses that key.
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return key != KeyCode.None && key == Engine.key;
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public class PlayerPrefs
	{
		public static Dictionary<string, int> saved { get; } = new Dictionary<string, int> ();

		public static int GetInt(string key)
		{
			return saved.ContainsKey (key) ? saved [key] : 0;
		}

		public static void SetInt(string key, int value)
		{
			saved [key] = value;
		}

		public static bool HasKey(string key)
		{
			return saved.ContainsKey (key);
		}

		public static void DeleteAll()
		{
			saved.Clear ();
		}
	}

	public class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// The scene is swapped at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.Load (name);
		}

		public static void LoadLevel(int index)
		{
			Engine.Load (index);
		}

		public static void OpenURL(string url)
		{
			Debug.Log ("OpenURL " + url);
		}

		public static void Quit()
		{
			Debug.Log ("Application.Quit");
			Engine.quit = true;
		}
	}

	public class Handheld
	{
		public static void Vibrate()
		{
			Debug.Log ("Handheld.Vibrate");
		}
	}

	public class AudioListener
	{
		public static float volume = 1;
	}

	public class RenderSettings
	{
		public static bool fog;
		public static Material skybox;
		public static Color ambientSkyColor;
	}

	public class Material : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public int playCount;

		public void Play()
		{
			playCount++;
		}
	}

	public class Animator : Behaviour
	{
		/// <summary>
		/// The state last played or faded to.
		/// </summary>
		public string state;

		public void Play(string stateName)
		{
			state = stateName;
		}

		public void CrossFade(string stateName, float normalizedTransitionDuration)
		{
			state = stateName;
		}
	}

	public class Light : Behaviour
	{
		public Color color = new Color (1, 1, 1);
	}

	public class Camera : Behaviour
	{
	}

	public class Collider : Behaviour
	{
	}

	public class CharacterController : Collider
	{
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Renderer : Behaviour
	{
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}
}
