/*
 * Tests the menus and level flow around the HUD: the gun selection screen, the level map unlocked
 * through PlayerPrefs, the snow level's helicopter intro, and mission completion once every target
 * is killed. Each scene is built by hand: Host.Load sets the level index and name, and helpers
 * then create named objects and components and give them button rects that Click can hit. A level
 * request shows up in Host.levelAsked as either an index or a name.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	/// <summary>
	/// Joins, in the given order, the names that GameObject.Find can still locate, so that one
	/// string comparison checks which objects are present. The result is empty when none are found.
	/// </summary>
	static string Shown (params string[] names)
	{
		return string.Join (",", names.Where (name => GameObject.Find (name) != null));
	}

	static string ShownModel ()
	{
		return Shown ("pistol_model", "M4_model", "shotgun_model", "M4A1 Sopmod");
	}

	/// <summary>
	/// Builds the gun screen at index 13 with one empty object per model name for ShownModel to
	/// look for. counter sits on the right and counter1 on the left, and the three range panels are
	/// stacked at y 600, 640 and 680.
	/// </summary>
	static guncamera GunScreen ()
	{
		Host.Load (13, "GunSelection");
		foreach (string model in new[] { "pistol_model", "M4_model", "shotgun_model", "M4A1 Sopmod" })
			new GameObject (model);
		guncamera screen = new GameObject ("Camera").AddComponent<guncamera> ();
		screen.transform.position = new Vector3 (0, 0, -10);
		screen.gun = new GameObject ("Gun").transform;
		screen.counter = new Rect (1000, 350, 100, 100);
		screen.counter1 = new Rect (180, 350, 100, 100);
		screen.play = new Rect (1080, 680, 180, 100);
		screen.back = new Rect (20, 680, 180, 100);
		screen.range = new Rect (400, 600, 480, 40);
		screen.range1 = new Rect (400, 640, 480, 40);
		screen.range2 = new Rect (400, 680, 480, 40);
		return screen;
	}

	/// <summary>
	/// Gives the camera's bearing around the origin in degrees. At the start position (0, 0, -10)
	/// it is Atan2(0, 10) = 0.
	/// </summary>
	static double Turned (Transform camera)
	{
		return Math.Atan2 (-camera.position.x, -camera.position.z) * 180 / Math.PI;
	}

	[Fact]
	public void GunScreenTurnsAroundTheChosenGunAndSteps ()
	{
		guncamera screen = GunScreen ();
		Host.Frame ();
		Assert.Equal ("pistol_model", ShownModel ());
		Assert.True (Drawn (screen.range));
		double turned = Turned (screen.transform);
		Host.Run (1);
		// One second of Run turns the camera 20 degrees, checked to one decimal place.
		Assert.Equal (20, Turned (screen.transform) - turned, 1);

		// Each click on counter steps forward and wraps from the fourth model back to the pistol.
		// panels lists the range rect drawn at each step, and the Sopmod reuses range1.
		string[] models = { "M4_model", "shotgun_model", "M4A1 Sopmod", "pistol_model" };
		Rect[] panels = { screen.range1, screen.range2, screen.range1, screen.range };
		for (int i = 0; i < 4; i++) {
			Click (screen.counter);
			Assert.True (Drawn (panels [i]));
			Host.Frame ();
			Assert.Equal (models [i], ShownModel ());
		}
		// counter1 steps backward, so from the pistol it wraps to the Sopmod, gunnumber 3.
		Click (screen.counter1);
		Host.Run (0.04f);
		Assert.Equal ("M4A1 Sopmod", ShownModel ());
		Assert.Equal (3, screen.gunnumber);

		Click (screen.play);
		Assert.Equal (14, Host.levelAsked);
		// A fresh screen is built because play has already asked for a level. Its back button asks
		// for index 0.
		Click (GunScreen ().back);
		Assert.Equal (0, Host.levelAsked);
	}

	[Theory]
	[InlineData (2, "Shotgun")]
	[InlineData (1, "M4")]
	public void LevelShowsTheGunChosenOnTheGunScreen (int steps, string gun)
	{
		// The choice must carry into the next scene: two clicks pick the shotgun and one picks the
		// M4. After a frame of gundisable in Level1, only that gun object can still be found.
		guncamera screen = GunScreen ();
		for (int i = 0; i < steps; i++)
			Click (screen.counter);
		Host.Frame ();
		Click (screen.play);

		Host.Load (1, "Level1");
		gundisable guns = new GameObject ("Guns").AddComponent<gundisable> ();
		guns.dunone = new GameObject ("Pistol");
		guns.duntwo = new GameObject ("M4");
		guns.dunthree = new GameObject ("Shotgun");
		Host.Frame ();
		Assert.Equal (gun, Shown ("Pistol", "M4", "Shotgun"));
	}

	[Fact]
	public void BackButtonAsksForTheMainMenu ()
	{
		gunguiselection screen = new GameObject ("Back").AddComponent<gunguiselection> ();
		screen.back = new Rect (20, 680, 180, 100);
		Click (screen.back);
		Assert.Equal (0, Host.levelAsked);
	}

	/// <summary>
	/// Builds the jungle map at index 14. level1 shares its rect with levelr2, and level2 shares
	/// its rect with levelr3, so one click lands on both. The lock textures are named so that Drawn
	/// can find them by text.
	/// </summary>
	static junglelevel JungleMap ()
	{
		Host.Load (14, "JungleLevels");
		junglelevel map = new GameObject ("Map").AddComponent<junglelevel> ();
		map.backR = new Rect (20, 680, 180, 100);
		map.jungleR = new Rect (200, 300, 200, 200);
		map.level1 = map.levelr2 = new Rect (540, 300, 200, 200);
		map.level2 = map.levelr3 = new Rect (880, 300, 200, 200);
		map.leveltex2 = new Texture2D (1, 1) { name = "lock2" };
		map.leveltex3 = new Texture2D (1, 1) { name = "lock3" };
		return map;
	}

	[Fact]
	public void JungleMapOpensTheLevelsThatWereWon ()
	{
		// With no PlayerPrefs set, clicking level1 only draws both locks and asks for no level.
		junglelevel map = JungleMap ();
		Click (map.level1);
		Assert.True (Drawn ("lock2") && Drawn ("lock3"));
		Assert.Null (Host.levelAsked);
		Click (map.backR);
		Assert.Equal (14, Host.levelAsked);
		Click (JungleMap ().jungleR);
		Assert.Equal (1, Host.levelAsked);

		// Setting l1 to 1 opens Level2. Setting l2 to 2 opens Level3 and stops lock3 from being
		// drawn.
		PlayerPrefs.SetInt ("l1", 1);
		Click (JungleMap ().level1);
		Assert.Equal ("Level2", Host.levelAsked);
		PlayerPrefs.SetInt ("l2", 2);
		map = JungleMap ();
		Host.Frame ();
		Assert.False (Drawn ("lock3"));
		Click (map.level2);
		Assert.Equal ("Level3", Host.levelAsked);
	}

	[Fact]
	public void SnowLevelHelicopterFliesInThenHandsOverToTheHud ()
	{
		Host.Load (7, "Level7");
		Level.Hud ();
		GameObject heli = new GameObject ("Mi24heli", typeof(Animation));
		heli.transform.position = new Vector3 (0, 50, 0);
		heli.AddComponent<level7snow> ().point = Level.Point (new Vector3 (0, 50, 100));
		// The HUD stays off while the helicopter flies. It holds at z 0 until 2.9 s and is about
		// halfway to z 100 at 4 s, and by 5 s it is destroyed and the HUD is back.
		Host.Frame ();
		Assert.All (HudEnabled (), Assert.False);
		Host.Run (2.9f);
		Assert.Equal (0, heli.transform.position.z);
		Host.Run (1.1f);
		Assert.InRange (heli.transform.position.z, 48, 52);
		Assert.True (Playing (heli, "Roatation+ Wheels"));
		Host.Run (1);
		Assert.Null (GameObject.Find ("Mi24heli"));
		Assert.All (HudEnabled (), Assert.True);
	}

	[Theory]
	[InlineData (1, 12, "l1", 1, "next", "levels2")]
	[InlineData (1, 12, "l1", 1, "maintext", "MainMenu")]
	[InlineData (2, 14, "l2", 2, "next", "levels3")]
	[InlineData (3, 15, "l3", 3, "next", "levels4")]
	public void TargetKillsCompleteTheMission (int level, int targets, string key, int unlocked, string button, string asked)
	{
		Host.Load (level, "Level" + level);
		Level.Hud ();
		// Creates one commando per target, spaced 20 units apart along x.
		GameObject[] commandos = Enumerable.Range (0, targets).Select (i => Level.Commando (new Vector3 (i * 20, 0, 200))).ToArray ();
		Host.Frame ();
		// Every target except the first is killed, so after five seconds the mission must still be
		// incomplete.
		foreach (GameObject commando in commandos.Skip (1))
			commando.SendMessage ("HitByBullet");
		Host.Run (5);
		score score = Find<score> ("Score");
		Assert.False (score.compe);
		Assert.True (Find<PauseGame> ("Pause & Quit").enabled);

		// The last kill completes the mission. Pause is disabled at once, and 4.7 to 4.9 s later
		// the result screen shows 100 points per target, time stops and the level's PlayerPrefs
		// key is set.
		commandos [0].SendMessage ("HitByBullet");
		Host.Frame ();
		Assert.False (Find<PauseGame> ("Pause & Quit").enabled);
		Host.Run (4.7f);
		Assert.False (Drawn ("Your score is : " + targets * 100));
		Host.Run (0.2f);
		Assert.True (Drawn ("Your score is : " + targets * 100));
		Assert.True (Drawn ("Targets  " + targets + "/" + targets));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (unlocked, PlayerPrefs.GetInt (key));
		Click ((Rect)typeof(score).GetField (button).GetValue (score));
		Assert.Equal (asked, Host.levelAsked);
		// Only the main menu button is checked for restoring the time scale.
		if (button == "maintext")
			Assert.Equal (1, Time.timeScale);
	}
}
