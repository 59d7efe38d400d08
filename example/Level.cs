// The engine's part for the Jungle level 1 scene: its objects, named as the scripts find them,
// with the fields set as the Inspector would.
using UnityEngine;

public static class Level
{
	public static void Jungle1 ()
	{
		// Hud must run after this load and before the Find below, because the Admob object it
		// looks up is created in Hud.
		Host.Load (1, "Level1");
		Hud ();
		GameObject admob = GameObject.Find ("Admob");

		// Rects are in the 1280 by 800 layout the GUI scripts scale from; the 800-wide briefing at
		// x 240 is centred, as 240 + 400 = 640.
		leveldescription briefing = new GameObject ("Briefing").AddComponent<leveldescription> ();
		briefing.des = new Rect (240, 150, 800, 400);
		briefing.okay = new Rect (560, 580, 160, 60);

		end1 gameOver = new GameObject ("Game Over").AddComponent<end1> ();
		// Game Over and Time share the one Admob object made in Hud.
		gameOver.interstitial = admob;
		gameOver.backimg = new Rect (0, 0, 1280, 800);
		gameOver.overR = new Rect (340, 100, 600, 150);
		gameOver.scor1 = new Rect (440, 300, 400, 60);
		gameOver.panel = new Rect (340, 400, 600, 200);
		gameOver.maintext = new Rect (440, 540, 180, 60);
		gameOver.restart = new Rect (660, 540, 180, 60);

		// A commando at z 110 gets patrol points at z 100, z 50 and (40, 0, 80).
		Commando (new Vector3 (0, 0, 110));
	}

	// The player and the HUD that every level has.
	public static void Hud ()
	{
		// Created bare; scripts find these objects by name, so the names must stay as written.
		new GameObject ("Player");
		new GameObject ("CF-FPP", typeof(TouchController));
		GameObject admob = new GameObject ("Admob", typeof(AdmobVNTIS_Interstitial));

		score score = new GameObject ("Score").AddComponent<score> ();
		score.scoreR = new Rect (20, 20, 200, 40);
		score.counter = new Rect (20, 70, 200, 40);
		score.comp = new Rect (340, 150, 600, 500);
		score.gamepanel = new Rect (340, 150, 600, 500);
		score.pscor = new Rect (440, 300, 400, 60);
		score.counter2 = new Rect (440, 380, 400, 40);
		score.maintext = new Rect (440, 540, 180, 60);
		score.next = new Rect (660, 540, 180, 60);

		time time = new GameObject ("Time").AddComponent<time> ();
		time.interstitial = admob;
		time.times = new Rect (1060, 20, 200, 40);

		health health = new GameObject ("Health").AddComponent<health> ();
		health.healthBGR = new Rect (20, 740, 300, 40);
		health.logoBGR = new Rect (1180, 700, 80, 80);

		PauseGame pause = new GameObject ("Pause & Quit").AddComponent<PauseGame> ();
		pause.pause = new Rect (620, 20, 80, 50);
		pause.resume = new Rect (540, 350, 200, 60);
		pause.quit = new Rect (540, 430, 200, 60);
	}

	// A jungle commando that patrols three points around the player's base; the player's kills count on the Score object.
	public static GameObject Commando (Vector3 at)
	{
		GameObject commando = new GameObject ("Commando", typeof(Animation));
		commando.transform.position = at;

		JComandoBehavior behaviour = commando.AddComponent<JComandoBehavior> ();
		// Offsets are added to at, so the patrol moves with the spawn point.
		behaviour.point1 = Point (at + new Vector3 (0, 0, -10));
		behaviour.point2 = Point (at + new Vector3 (0, 0, -60));
		behaviour.point3 = Point (at + new Vector3 (40, 0, -30));
		// Found by name, so Hud must already have run; otherwise Find returns null and scorer
		// stays null.
		behaviour.scorer = GameObject.Find ("Score");

		JComandoShoot shoot = commando.AddComponent<JComandoShoot> ();
		// The Bullet prefab is requested with a Rigidbody, so GetComponent here has one to return.
		shoot.bullet = Host.Prefab ("Bullet", typeof(Rigidbody)).GetComponent<Rigidbody> ();
		shoot.Muzzle = Host.Prefab ("Muzzle");
		shoot.point = commando;
		return commando;
	}

	/// <summary>
	/// A bare marker holding only a position, used as a patrol target.
	/// </summary>
	public static GameObject Point (Vector3 at)
	{
		GameObject point = new GameObject ("Point");
		point.transform.position = at;
		return point;
	}
}
