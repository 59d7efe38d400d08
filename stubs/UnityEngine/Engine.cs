// Stand-in for the Unity engine's services (UnityEngine.Time, Screen, PlayerPrefs, Input, Debug, Application, Resources, GUI)
// and, in Host, for the engine's player loop: the host program builds a scene in code, runs its frames and feeds the player's input.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 800 here; Unity reports the real screen size.
		/// </summary>
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 800;
	}

	// Kept in memory for as long as the program runs.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public enum KeyCode
	{
		D = 100
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return Host.keys.Contains (key);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine ("Error: " + message);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Unlike Unity, which loads the new level after the current frame, this drops the scene at
		/// once, so no later behaviour of this frame runs.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Host.End (index);
		}

		public static void LoadLevel (string name)
		{
			Host.End (name);
		}
	}

	public static class Resources
	{
		// There is no art here: each asset is a blank placeholder object named after its path,
		// with the Rigidbody that the game's fired prefabs carry.
		public static Object Load (string path, Type systemTypeInstance)
		{
			// The type asked for is ignored, and a path with no asset still gives an object, where
			// Unity returns null.
			return Host.Prefab (path, typeof(Rigidbody));
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;

		public static void Box (Rect position, string text, GUIStyle style)
		{
			Draw (position, text);
		}

		public static void Label (Rect position, string text, GUIStyle style)
		{
			Draw (position, text);
		}

		// True only when the host's click of this frame lands inside the button on the screen.
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Rect onScreen = Draw (position, text);
			return Host.click.HasValue && onScreen.Contains (Host.click.Value);
		}

		public static void DrawTexture (Rect position, Texture2D image)
		{
			Draw (position, image.name);
		}

		static Rect Draw (Rect position, string text)
		{
			Vector3 from = matrix.MultiplyPoint3x4 (new Vector3 (position.x, position.y, 0));
			Vector3 to = matrix.MultiplyPoint3x4 (new Vector3 (position.x + position.width, position.y + position.height, 0));
			Rect onScreen = new Rect (from.x, from.y, to.x - from.x, to.y - from.y);
			Host.drawn.Add ((text, onScreen));
			return onScreen;
		}
	}

	// The engine's part that the host program plays.
	public static class Host
	{
		public const float step = 0.02f;

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<KeyCode> keys = new List<KeyCode> ();
		internal static Vector3? click;

		// What the last frame drew: each text (a texture's name) and where it stands on the screen.
		public static readonly List<(string text, Rect rect)> drawn = new List<(string text, Rect rect)> ();
		// The level that a script asked for with Application.LoadLevel: its index or its name.
		public static object levelAsked { get; private set; }

		// Starts a new, empty scene of the given level; the objects made after it are its objects.
		public static void Load (int level, string name)
		{
			objects = new List<GameObject> ();
			Application.loadedLevel = level;
			Application.loadedLevelName = name;
			levelAsked = null;
			Time.timeScale = 1;
			Time.time = 0;
			drawn.Clear ();
			keys.Clear ();
			click = null;
		}

		internal static void End (object level)
		{
			levelAsked = level;
			objects = new List<GameObject> ();
		}

		// An object kept out of the scene, for the scripts to instantiate.
		public static GameObject Prefab (string name, params Type[] components)
		{
			GameObject prefab = new GameObject (name, components);
			objects.Remove (prefab);
			return prefab;
		}

		// A tap in the middle of that screen rect, in the next frame.
		public static void Click (Rect onScreen)
		{
			click = new Vector3 (onScreen.x + onScreen.width / 2, onScreen.y + onScreen.height / 2, 0);
		}

		public static void Press (KeyCode key)
		{
			keys.Add (key);
		}

		// One frame, in Unity's order: Start once, Update, OnGUI of each enabled behaviour on an active object;
		// then game time advances by step times Time.timeScale and the objects whose Destroy time has come are gone.
		public static void Frame ()
		{
			List<GameObject> scene = objects;
			Time.deltaTime = step * Time.timeScale;
			drawn.Clear ();
			Each (scene, Started);
			Each (scene, b => {
				Started (b);
				b.Call ("Update");
			});
			Each (scene, b => {
				GUI.matrix = Matrix4x4.identity;
				b.Call ("OnGUI");
			});
			Time.time += Time.deltaTime;
			objects.RemoveAll (o => o.destroyAt <= Time.time);
			foreach (GameObject o in objects)
				o.components.RemoveAll (c => c.destroyAt <= Time.time);
			click = null;
			keys.Clear ();
		}

		public static void Run (float seconds)
		{
			for (int i = 0; i < Math.Round (seconds / step); i++)
				Frame ();
		}

		static void Started (MonoBehaviour behaviour)
		{
			if (!behaviour.started) {
				behaviour.started = true;
				behaviour.Call ("Start");
			}
		}

		static void Each (List<GameObject> scene, Action<MonoBehaviour> call)
		{
			foreach (GameObject o in scene.ToArray ())
				foreach (MonoBehaviour behaviour in o.components.OfType<MonoBehaviour> ().ToArray ())
					if (objects == scene && scene.Contains (o) && o.activeSelf && behaviour.enabled)
						call (behaviour);
		}
	}
}
