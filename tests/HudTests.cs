/*
 * Drives a mission through Host frames and clicks and checks the HUD: the briefing freeze, kill
 * scoring, the countdown to game over with interstitial requests, the game-over buttons, health
 * drawing and pause. StartMission loads the jungle level and clicks the briefing's okay rect, so
 * any test that calls it starts with time running.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class HudTests : SceneTest
{
	/// <summary>
	/// The frame after loading lets the briefing come up before its okay rect is clicked. The last
	/// frame follows the one that Click already runs.
	/// </summary>
	static void StartMission ()
	{
		Level.Jungle1 ();
		Host.Frame ();
		Click (Find<leveldescription> ("Briefing").okay);
		Host.Frame ();
	}

	/// <summary>
	/// Counts matches of the text in everything written to the console since the test began,
	/// because SceneTest sends the console into log. The total therefore keeps growing over the
	/// test.
	/// </summary>
	int Interstitials ()
	{
		return Regex.Matches (log.ToString (), "interstitial asked for").Count;
	}

	[Fact]
	public void BriefingFreezesTimeAndHidesTheHudUntilOk ()
	{
		Level.Jungle1 ();
		Host.Frame ();
		Assert.Equal (0, Time.timeScale);
		Assert.All (HudEnabled (), Assert.False);
		Assert.Contains (Host.drawn, d => d.text.StartsWith ("In this Mission"));

		Click (Find<leveldescription> ("Briefing").okay);
		Host.Run (1);
		Assert.Equal (1, Time.timeScale);
		Assert.All (HudEnabled (), Assert.True);
		// Precision 0 rounds both values to whole numbers. The clock shows 160 at the start, and
		// one second of Run brings it near 159.
		Assert.Equal (159, Find<time> ("Time").ttime, 0);
	}

	[Fact]
	public void KilledCommandoDiesAndCountsOnTheHud ()
	{
		StartMission ();
		GameObject commando = GameObject.Find ("Commando");
		commando.SendMessage ("HitByBullet");
		Host.Frame ();
		Assert.True (Playing (commando, "Daying_on_belt"));
		// Death is timed: the body is still there after 1.4 s and is gone by 1.6 s.
		Host.Run (1.4f);
		Assert.NotNull (GameObject.Find ("Commando"));
		Host.Run (0.2f);
		Assert.Null (GameObject.Find ("Commando"));
		Assert.True (Drawn ("Score:100"));
		Assert.True (Drawn ("Targets  1/12"));
	}

	[Fact]
	public void TimeRunsOutIntoGameOverWithInterstitials ()
	{
		StartMission ();
		Assert.True (Drawn ("Time: 160"));
		Assert.Equal (1, Interstitials ());
		GameObject.Find ("Commando").SendMessage ("HitByBullet");
		// The count starts at 1, is still 1 at 89 s, is 2 by 91 s and is 4 by 151 s. The fifth
		// request comes with game over, somewhere between 151 s and 161 s.
		Host.Run (89);
		Assert.Equal (1, Interstitials ());
		Host.Run (2);
		Assert.Equal (2, Interstitials ());
		Host.Run (60);
		Assert.Equal (4, Interstitials ());
		Assert.False (end1.isOver);

		Host.Run (10);
		Assert.True (end1.isOver);
		Assert.True (Drawn (" Score: 100"));
		Assert.Equal (0, Time.timeScale);
		Assert.All (HudEnabled (), Assert.False);
		Assert.Equal (5, Interstitials ());
	}

	[Theory]
	[InlineData ("restart", 1)]
	[InlineData ("maintext", "MainMenu")]
	public void GameOverButtonsAskForALevel (string button, object level)
	{
		StartMission ();
		end1.isOver = true;
		Host.Frame ();
		end1 gameOver = Find<end1> ("Game Over");
		// Reflection reads the public Rect field named by the case, so the same test can click
		// either button.
		Click ((Rect)typeof(end1).GetField (button).GetValue (gameOver));
		Assert.Equal (level, Host.levelAsked);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void HealthDrawsItsBoxesAndKeepsScoreOn ()
	{
		Level.Hud ();
		Host.Frame ();
		// Score is switched off here so that the check below shows one more frame turns it back
		// on.
		Find<score> ("Score").enabled = false;
		Host.Frame ();
		health health = Find<health> ("Health");
		Assert.True (Drawn (health.healthBGR) && Drawn (health.logoBGR));
		Assert.True (Find<score> ("Score").enabled);
	}

	[Fact]
	public void PauseResumeAndQuit ()
	{
		StartMission ();
		time clock = Find<time> ("Time");
		PauseGame pause = Find<PauseGame> ("Pause & Quit");
		Click (pause.pause);
		float paused = clock.ttime;
		Host.Run (1);
		Assert.Equal (paused, clock.ttime);
		Click (pause.resume);
		Host.Run (1);
		// Precision 1 allows for frame steps: after resuming, one second of Run takes about one
		// second off the clock.
		Assert.Equal (paused - 1, clock.ttime, 1);
		Click (pause.pause);
		Click (pause.quit);
		Assert.Equal ("MainMenu", Host.levelAsked);
		Assert.Equal (1, Time.timeScale);
	}
}
