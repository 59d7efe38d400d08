/*
 * Drives the game's enemy scripts through the host's frame loop and checks what they do. Scripts
 * are attached, then wired up by writing their fields through dynamic, and time advances with
 * Host.Frame and Host.Run at 0.02 s a frame. Hits and key presses arrive as SendMessage calls or
 * Host.Press. The checks read the clip each enemy last asked for, the clones it spawned and their
 * Rigidbody velocities, its working memory or static fields, and the frame window in which Destroy
 * removes it. Prefabs come from Host.Prefab, so they stay out of the scene and only their clones
 * show up to Find and FindObjectsOfType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RAIN.Core;
using RAIN.Navigation;
using RAIN.Navigation.Waypoints;
using UnityEngine;
using Xunit;

/// <summary>
/// Receiver for the EnemyDodge message: a test puts it on the PlayerHealthGUI object and reads
/// dodged to learn how many times an enemy sent it. SendMessage reaches the private method because
/// MonoBehaviour.Call also looks up non-public methods.
/// </summary>
public class Dodges : MonoBehaviour
{
	public int dodged;

	void EnemyDodge ()
	{
		dodged++;
	}
}

public class EnemyTests : SceneTest
{
	/// <summary>
	/// Tolerance of 0.01 in distance, so small float error from rotations and normalising still
	/// passes.
	/// </summary>
	static bool Near (Vector3 a, Vector3 b)
	{
		return Vector3.Distance (a, b) < 0.01f;
	}

	// The patrol points the enemy passes, from the first, until it has passed `count` of them.
	static List<int> Patrol (MonoBehaviour enemy, int count)
	{
		// movepoint is a field of whichever patrol script is passed, so it is read through dynamic
		// rather than a fixed type.
		dynamic patrol = enemy;
		// The first frame runs Start, so the recorded starting point is the one the script chose,
		// not the field's default.
		Host.Frame ();
		List<int> passed = new List<int> { patrol.movepoint };
		// Capped at 5000 frames, which is 100 s of game time; an enemy that stalls gives a shorter
		// list and a failing assert instead of a hang.
		for (int i = 0; i < 5000 && passed.Count < count; i++) {
			Host.Frame ();
			if (patrol.movepoint != passed.Last ())
				passed.Add (patrol.movepoint);
		}
		return passed;
	}

	static GameObject Commando (Type behaviour, Type shoot, float z)
	{
		// Animation is added so the scripts have a component to play clips on.
		GameObject commando = new GameObject ("Commando", typeof(Animation));
		commando.transform.position = new Vector3 (0, 0, z);
		dynamic patrol = commando.AddComponent (behaviour);
		patrol.point1 = Level.Point (new Vector3 (0, 0, z + 20));
		patrol.point2 = Level.Point (new Vector3 (20, 0, z + 40));
		patrol.point3 = Level.Point (new Vector3 (-20, 0, z + 40));
		// GameObject.Find only sees active objects of the running scene, so the Score object must
		// exist before this call; each test that uses this helper calls Level.Hud first.
		patrol.scorer = GameObject.Find ("Score");
		dynamic gun = commando.AddComponent (shoot);
		// The gun gets the prefab's Rigidbody, so Instantiate of that component hands the script
		// back the clone's Rigidbody.
		gun.bullet = Host.Prefab ("Bullet", typeof(Rigidbody)).GetComponent<Rigidbody> ();
		gun.Muzzle = Host.Prefab ("Muzzle");
		gun.point = commando;
		return commando;
	}

	/// <summary>
	/// goneAfter counts from the killing hit, and callers have already run 1 s since it. With
	/// goneAfter 1.5, the object must still exist after 0.4 s more and be gone after 0.2 s further,
	/// so removal falls between 1.4 and 1.6 s after the hit.
	/// </summary>
	static void KilledFor100 (GameObject enemy, float goneAfter)
	{
		score score = Find<score> ("Score");
		Assert.Equal (new[] { 100, 1 }, new[] { score.GameScore, score.count });
		Host.Run (goneAfter - 1.1f);
		Assert.NotNull (GameObject.Find (enemy.name));
		Host.Run (0.2f);
		Assert.Null (GameObject.Find (enemy.name));
	}

	[Theory]
	[InlineData (typeof(JComandoBehavior), typeof(JComandoShoot), 70, 4, 50, 48)]
	[InlineData (typeof(jComandoBehavior2), typeof(jComandoShoot2), 100, 4, 50, 48)]
	[InlineData (typeof(jComandoBehaviour3), typeof(jComandoSoot3), 90, 2, 50, 48)]
	[InlineData (typeof(JComandoBehavior), typeof(jComandoSoot4), 70, 4, 30, 25)]
	[InlineData (typeof(jComandoBehaviour3), typeof(flameshoot4), 90, 2, 88, 75)]
	public void CommandoEngagesInRangeFiresAtItsBandAndDies (Type behaviour, Type shoot, float range, float firstShot, float distance, float speed)
	{
		Level.Hud ();
		// The commando starts one unit past its engage range, so it should still be walking.
		GameObject commando = Commando (behaviour, shoot, range + 1);
		Host.Run (1);
		Assert.True (Playing (commando, "Walking"));
		commando.transform.position = new Vector3 (0, 0, range);
		Host.Frame ();
		Assert.True (Playing (commando, "Fire_standing"));

		commando.transform.position = new Vector3 (0, 0, distance);
		Host.Run (firstShot - 0.1f);
		Assert.Equal (0, Count ("Bullet(Clone)"));
		Host.Run (0.2f);
		Assert.Equal (1, Count ("Muzzle(Clone)"));
		// Single works because the Bullet prefab was taken out of the scene; the one Rigidbody
		// found is the fired clone. In the first row, at z = 50 it must move at (0, 0, -48),
		// straight back along z towards the origin.
		Assert.True (Near (new Vector3 (0, 0, -speed), UnityEngine.Object.FindObjectsOfType<Rigidbody> ().Single ().velocity));

		commando.SendMessage ("HitByBullet");
		Host.Run (1);
		Assert.True (Playing (commando, "Daying_on_belt"));
		// Still one bullet a second after the hit, so the commando stops firing once hit.
		Assert.Equal (1, Count ("Bullet(Clone)"));
		KilledFor100 (commando, 1.5f);
	}

	[Fact]
	public void JungleCommandoPatrolsItsPointsThenFiresOnceASecond ()
	{
		Level.Hud ();
		GameObject commando = Commando (typeof(JComandoBehavior), typeof(JComandoShoot), 100);
		Host.Run (1);
		// Assert.Equal with precision 2 compares after rounding to two decimals, so the commando
		// must have walked 3.00 units in its first second.
		Assert.Equal (3, Vector3.Distance (new Vector3 (0, 0, 100), commando.transform.position), 2);
		// Ending on 1 shows that it returns to its first point after the third.
		Assert.Equal (new[] { 1, 2, 3, 1 }, Patrol (commando.GetComponent<JComandoBehavior> (), 4));
		Assert.True (Playing (commando, "Walking"));

		commando.transform.position = new Vector3 (0, 0, 50);
		// The first shot comes about 4 s after it is within range; 2 s later the count is 3, one
		// bullet a second, and no bullet is removed in that time.
		Host.Run (4.1f);
		Assert.Equal (1, Count ("Bullet(Clone)"));
		Host.Run (2);
		Assert.Equal (3, Count ("Bullet(Clone)"));
	}

	static GameObject Helicopter (Type behaviour, Type shoot)
	{
		GameObject heli = new GameObject ("Heli", typeof(Animation));
		heli.transform.position = new Vector3 (0, 20, 90);
		dynamic flight = heli.AddComponent (behaviour);
		flight.point1 = Level.Point (new Vector3 (0, 20, 100));
		flight.point2 = Level.Point (new Vector3 (30, 20, 100));
		flight.point3 = Level.Point (new Vector3 (30, 20, 130));
		// point5 closes a square with points 1 to 3 at height 20, while point4 sits close to the
		// origin, where the helicopter goes once hunting.
		flight.point5 = Level.Point (new Vector3 (0, 20, 130));
		flight.point4 = Level.Point (new Vector3 (0, 20, 30));
		flight.bullet = Host.Prefab ("Spark");
		flight.bullet1 = Host.Prefab ("Smoke");
		flight.point = heli;
		dynamic gun = heli.AddComponent (shoot);
		gun.bullet = Host.Prefab ("Bullet", typeof(Rigidbody)).GetComponent<Rigidbody> ();
		gun.Muzzle = Host.Prefab ("Muzzle");
		gun.point = heli;
		gun.point1 = heli;
		return heli;
	}

	static bool Firing (Type behaviour)
	{
		// isfiring1 is a static field of the behaviour type, so it is read with no instance, and
		// its value is shared by every helicopter of that type.
		return (bool)behaviour.GetField ("isfiring1").GetValue (null);
	}

	// Hit once, it flies to point4, faces the player and fires two bullets a volley; twelve hits bring it down.
	static void HuntedDown (GameObject heli, Type behaviour)
	{
		heli.SendMessage ("HitByBullet");
		// Up to 2000 frames, 40 s of game time, for the flight to point4 to finish and firing to
		// start.
		for (int i = 0; i < 2000 && !Firing (behaviour); i++)
			Host.Frame ();
		Assert.True (Vector3.Distance (heli.transform.position, new Vector3 (0, 20, 30)) <= 10);
		// It must face the origin, where the tests expect the player to be.
		Assert.True (Near (heli.transform.forward, (Vector3.zero - heli.transform.position).normalized));
		Host.Run (3.9f);
		Assert.Equal (0, Count ("Bullet(Clone)"));
		Host.Run (0.2f);
		Rigidbody[] volley = UnityEngine.Object.FindObjectsOfType<Rigidbody> ();
		Assert.Equal (2, volley.Length);
		// Each bullet of the volley moves at 150 units a second, checked to two decimals.
		Assert.All (volley, b => Assert.Equal (150, b.velocity.magnitude, 2));

		// Eleven more hits make twelve with the first one above.
		for (int hit = 1; hit < 12; hit++)
			heli.SendMessage ("HitByBullet");
		Host.Run (1);
		Assert.True (Playing (heli, "Land Gear DOWN"));
		Assert.Equal (1, Count ("Smoke(Clone)"));
		// The helicopter must be gone between 1.9 and 2.1 s after its last hit.
		KilledFor100 (heli, 2);
	}

	[Fact]
	public void HelicopterPatrolsUntilHitThenFiresFromItsPointInLevel1 ()
	{
		Level.Hud ();
		GameObject heli = Helicopter (typeof(helibehaviour1), typeof(helishoot1));
		Assert.Equal (new[] { 1, 2, 3, 4, 1 }, Patrol (heli.GetComponent<helibehaviour1> (), 5));
		Assert.True (Playing (heli, "Roatation+ Wheels"));
		HuntedDown (heli, typeof(helibehaviour1));
	}

	[Fact]
	public void HelicopterPatrols40SecondsThenFiresInLevel4 ()
	{
		// A new scene with level index 4, since the helicopter's behaviour depends on the loaded
		// level.
		Host.Load (4, "Level4");
		Level.Hud ();
		GameObject heli = Helicopter (typeof(helibehaviour1), typeof(helishoot1));
		// Unhit, it still patrols after 39.5 s; by 53.5 s it has gone hunting on its own and fired
		// at least one volley.
		Host.Run (39.5f);
		Assert.False (helibehaviour1.isfiring1);
		Assert.True (helibehaviour1.distance4 > 10);
		Host.Run (14);
		Assert.True (helibehaviour1.isfiring1);
		Assert.True (Count ("Bullet(Clone)") >= 2);
		// Twelve hits here, since nothing hit it before.
		for (int hit = 0; hit < 12; hit++)
			heli.SendMessage ("HitByBullet");
		Host.Run (1);
		Assert.Equal (1, Count ("Smoke(Clone)"));
	}

	[Fact]
	public void SecondHelicopterPatrolsUntilHitThenFiresInLevel4 ()
	{
		Host.Load (4, "Level4");
		Level.Hud ();
		GameObject heli = Helicopter (typeof(helibehaviour2), typeof(helishoot2));
		Host.Run (5);
		Assert.True (Playing (heli, "Roatation+ Wheels"));
		Assert.False (helibehaviour2.isfiring1);
		HuntedDown (heli, typeof(helibehaviour2));
	}

	static GameObject RainEnemy (string scene, Vector3 at)
	{
		// Each call starts a fresh scene with level index 2 and the given scene name, since the
		// enemy script's behaviour depends on that name.
		Host.Load (2, scene);
		// A Player object at the origin, for the enemy to face.
		new GameObject ("Player");
		// NavigationManager.Instance is shared by the whole program; registering under the same
		// names replaces the sets an earlier test left behind. CombatMove holds eight points at x
		// = 0, 10, …, 70 and z = 50.
		NavigationManager.Instance.Register (new WaypointSet ("CombatMove", Enumerable.Range (0, 8).Select (i => new Vector3 (i * 10, 0, 50)).ToArray ()));
		NavigationManager.Instance.Register (new WaypointSet ("CombatMove2", new Vector3 (0, 0, -50), new Vector3 (10, 0, -50)));
		// Awake runs inside this constructor while the enemy is still at the origin; Start waits
		// for the first frame, after the position below is set.
		GameObject enemy = new GameObject ("Enemy", typeof(AIRig), typeof(EnemyBehaviour));
		enemy.transform.position = at;
		return enemy;
	}

	[Fact]
	public void RainEnemyAttacksFromItsCombatWaypoints ()
	{
		GameObject enemy = RainEnemy ("Scene 2 Survive", new Vector3 (30, 0, 50));
		WorkingMemory memory = enemy.GetComponent<AIRig> ().AI.WorkingMemory;
		Host.Frame ();
		// From (30, 0, 50) the player at the origin lies along (-30, 0, -50), and the enemy must
		// face that way.
		Assert.True (Near (enemy.transform.forward, new Vector3 (-30, 0, -50).normalized));
		// The next point is the waypoint following the one it stands on, 30 → 40.
		Assert.Equal (new Vector3 (40, 0, 50), memory.GetItem<Vector3> ("NextPoint"));
		Assert.True (memory.GetItem<bool> ("attack"));

		// attack is cleared by hand so the next frames show when the script sets it again: not at
		// x = 50, but at x = 70, the set's last point.
		memory.SetItem ("attack", false);
		enemy.transform.position = new Vector3 (50, 0, 50);
		Host.Frame ();
		Assert.Equal (new Vector3 (60, 0, 50), memory.GetItem<Vector3> ("NextPoint"));
		Assert.False (memory.GetItem<bool> ("attack"));
		enemy.transform.position = new Vector3 (70, 0, 50);
		Host.Frame ();
		Assert.True (memory.GetItem<bool> ("attack"));
	}

	[Theory]
	[InlineData (1, "CombatMove")]
	[InlineData (2, "CombatMove2")]
	public void DefendingEnemyKeepsItsRouteAttacksThenSlipsPast (int randomizer, string route)
	{
		GameObject enemy = RainEnemy ("Scene 2 Defend", Vector3.zero);
		Dodges health = new GameObject ("PlayerHealthGUI").AddComponent<Dodges> ();
		WorkingMemory memory = enemy.GetComponent<AIRig> ().AI.WorkingMemory;
		Host.Frame ();
		// Set after the first frame, so it overrides whatever Start chose; 1 should send the enemy
		// along CombatMove and 2 along CombatMove2.
		enemy.GetComponent<EnemyBehaviour> ().randomizer = randomizer;
		for (int i = 0; i < 50; i++) {
			Host.Frame ();
			Assert.Equal (route, memory.GetItem<string> ("waypoint"));
		}
		List<Waypoint> waypoints = NavigationManager.Instance.GetWaypointSet (route).Waypoints;
		enemy.transform.position = waypoints [0].position;
		Host.Frame ();
		Assert.True (memory.GetItem<bool> ("attack"));

		enemy.transform.position = waypoints [1].position;
		Host.Frame ();
		// Reaching the route's second point removes the enemy within that same frame and sends
		// EnemyDodge once to PlayerHealthGUI.
		Assert.Null (GameObject.Find ("Enemy"));
		Assert.Equal (1, health.dodged);
	}

	[Fact]
	public void HitEnemyDiesOnItsBack ()
	{
		GameObject enemy = new GameObject ("Enemy", typeof(Animation), typeof(AIRig), typeof(EnemyDamage));
		Host.Frame ();
		// SendMessage runs AnimateHit at once; the next frame shows its effect on working memory
		// and the clip.
		enemy.SendMessage ("AnimateHit");
		Host.Frame ();
		Assert.True (enemy.GetComponent<AIRig> ().AI.WorkingMemory.GetItem<bool> ("isDead"));
		Assert.True (Playing (enemy, "Daying_on_back"));
		// Removal must fall between 1.9 and 2.1 s after that frame.
		Host.Run (1.9f);
		Assert.NotNull (GameObject.Find ("Enemy"));
		Host.Run (0.2f);
		Assert.Null (GameObject.Find ("Enemy"));
	}

	[Fact]
	public void EnemyFiresAShellOnlyWhenDIsPressed ()
	{
		// The player stands 50 units along +x, so the enemy at the origin should turn to face +x.
		new GameObject ("Player12").transform.position = new Vector3 (50, 0, 0);
		GameObject enemy = new GameObject ("Enemy", typeof(Animation), typeof(EnemyFiring));
		Host.Run (1);
		// Resources.Load here names each asset after its path, so clones of the shell and muzzle
		// flash are named after their paths.
		Assert.Equal (0, Count ("_prefabs/shell(Clone)") + Count ("_prefabs/Muzzle(Clone)"));
		Assert.False (Playing (enemy, "Fire_standing"));

		// Keys are cleared at the end of each frame, so D counts as pressed only in the next
		// frame.
		Host.Press (KeyCode.D);
		Host.Frame ();
		Assert.True (Playing (enemy, "Fire_standing"));
		Assert.True (Near (new Vector3 (1, 0, 0), enemy.transform.forward));
		Assert.Equal (1, Count ("_prefabs/shell(Clone)"));
		GameObject shell = GameObject.Find ("_prefabs/shell(Clone)");
		Assert.True (Near (Vector3.zero, enemy.transform.position));
		Assert.True (Near (Vector3.zero, shell.transform.position));
		// The shell leaves from the enemy's position at 100 units a second along its facing, +x.
		Assert.True (Near (new Vector3 (100, 0, 0), shell.GetComponent<Rigidbody> ().velocity));
		Assert.True (Near (Vector3.zero, GameObject.Find ("_prefabs/Muzzle(Clone)").transform.position));
	}

	[Theory]
	[InlineData (1, true)]
	[InlineData (2, true)]
	[InlineData (0, false)]
	public void SoldierDiesOnTheThirdHitInAGameMode (int mode, bool dies)
	{
		// Mode 0 leaves the key unset, so the script reads PlayerPrefs' default value.
		if (mode > 0)
			PlayerPrefs.SetInt ("Mode", mode);
		GameObject soldier = new GameObject ("Soldier", typeof(Animation), typeof(got_hin));
		Host.Frame ();
		// Hits are delivered at once, without frames between them; the third hit kills only in
		// modes 1 and 2.
		soldier.SendMessage ("GotHit");
		soldier.SendMessage ("GotHit");
		Assert.False (soldier.GetComponent<got_hin> ().isdead);
		soldier.SendMessage ("GotHit");
		Assert.Equal (dies, Playing (soldier, "die"));
		// A soldier that died is removed between 2.1 and 2.3 s later; in mode 0 it is still there.
		Host.Run (2.1f);
		Assert.NotNull (GameObject.Find ("Soldier"));
		Host.Run (0.2f);
		Assert.Equal (dies, GameObject.Find ("Soldier") == null);
	}
}
