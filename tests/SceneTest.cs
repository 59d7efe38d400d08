/*
 * Shared base for the scene tests. Tests run one at a time because they all go through static
 * state: Time, PlayerPrefs, the console and Host. The helpers find objects by name, click a rect
 * and then run a frame, and look through what Host has drawn.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from a fresh level 1 scene with nothing in it, no PlayerPrefs, and its own log.
public abstract class SceneTest
{
	protected readonly StringWriter log = new StringWriter ();

	protected SceneTest ()
	{
		Console.SetOut (log);
		PlayerPrefs.DeleteAll ();
		Host.Load (1, "Level1");
	}

	protected static T Find<T> (string name) where T : Component
	{
		// Throws if GameObject.Find locates no object with that name.
		return GameObject.Find (name).GetComponent<T> ();
	}

	protected static bool[] HudEnabled ()
	{
		return new[] { "Pause & Quit", "Health", "CF-FPP", "Score", "Time" }.Select (name => Find<MonoBehaviour> (name).enabled).ToArray ();
	}

	/// <summary>
	/// Running a frame after the click lets the clicked object react before the caller asserts.
	/// </summary>
	protected static void Click (Rect button)
	{
		Host.Click (button);
		Host.Frame ();
	}

	protected static bool Drawn (string text)
	{
		return Host.drawn.Any (d => d.text == text);
	}

	protected static bool Drawn (Rect rect)
	{
		return Host.drawn.Any (d => d.rect.Equals (rect));
	}

	protected static int Count (string name)
	{
		return UnityEngine.Object.FindObjectsOfType<Transform> ().Count (t => t.name == name);
	}

	protected static bool Playing (GameObject o, string clip)
	{
		return o.GetComponent<Animation> ().IsPlaying (clip);
	}
}
