// Plays Jungle level 1 through the game's scripts, doing the engine's part, and prints what the screen shows.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		Level.Jungle1 ();
		GameObject commando = GameObject.Find ("Commando");
		// Screen prints what Host.drawn holds, so a frame is run first to fill it.
		Host.Frame ();
		Screen ("Mission briefing");

		Host.Click (GameObject.Find ("Briefing").GetComponent<leveldescription> ().okay);
		Host.Run (0.04f);
		Screen ("OK clicked");

		// isfiring and distance4 are static on JComandoBehavior; time advances in 2-second steps
		// until the commando starts firing.
		while (!JComandoBehavior.isfiring) {
			Host.Run (2);
			Console.WriteLine ("Commando walks: " + commando.transform.position + ", " + JComandoBehavior.distance4.ToString ("F1") + " from the player");
		}
		Console.WriteLine ("Commando in range: playing Fire_standing " + commando.GetComponent<Animation> ().IsPlaying ("Fire_standing"));
		Host.Run (4.5f);
		foreach (Rigidbody bullet in UnityEngine.Object.FindObjectsOfType<Rigidbody> ())
			Console.WriteLine ("Commando fired: bullet at " + bullet.transform.position + " flying " + bullet.velocity);

		Console.WriteLine ("The player's gun hits the commando");
		// Sends the same message a hit would, without simulating the player's shot.
		commando.SendMessage ("HitByBullet");
		Host.Frame ();
		Console.WriteLine ("Commando plays Daying_on_belt " + commando.GetComponent<Animation> ().IsPlaying ("Daying_on_belt"));
		Host.Run (1.5f);
		Screen ("Commando gone: " + (GameObject.Find ("Commando") == null));

		// Frames run until end1.isOver is set; one more frame follows, so the printed screen comes
		// from after that point.
		while (!end1.isOver)
			Host.Frame ();
		Host.Frame ();
		Screen ("Time is up");
		Console.WriteLine ("Time scale " + Time.timeScale);
	}

	static void Screen (string step)
	{
		// Trims each drawn text and drops empty ones, such as the blank-label pause button.
		Console.WriteLine ("-- " + step + ", the screen shows: " + string.Join (" | ", Host.drawn.Select (d => d.text.Trim ()).Where (t => t != "")));
	}
}
