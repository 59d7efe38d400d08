/*
 * Drives a RAIN-rigged enemy by writing items to its AI working memory, based on which scene is
 * loaded and where the enemy stands relative to two waypoint sets. In Survive and Eliminate
 * scenes, reaching waypoint 3, 5 or 7 of the first set turns it toward the player, may set its
 * next point and raises the "attack" flag. In Defend scenes it picks one of the two sets, attacks
 * once at that set's first waypoint, and at the second waypoint notifies the health GUI object and
 * destroys itself. Start must run first because the sets, player and rig are looked up there.
 */
using UnityEngine;
using RAIN.Core;
using RAIN.Navigation;
using RAIN.Navigation.Waypoints;

public class EnemyBehaviour : MonoBehaviour
{
	/// <summary>
	/// Waypoint set looked up by name in Start; Update indexes points 0, 1 and 3 through 7, so the
	/// set needs at least eight points.
	/// </summary>
	WaypointSet ways;
	/// <summary>
	/// Used only in Defend scenes, when the "waypoint" memory item is "CombatMove2"; only points 0
	/// and 1 are read.
	/// </summary>
	WaypointSet ways2;
	AIRig agent;
	/// <summary>
	/// Latch that limits "attack" writes to once per arrival. In Survive and Eliminate scenes it
	/// clears when the enemy is off waypoints 3, 5 and 7. In Defend scenes nothing clears it after
	/// it is set.
	/// </summary>
	bool tog;
	public int randomizer;
	GameObject player;
	[Range(1.0f, 2.0f)]
	public int error;
	// Use this for initialization
	void Start ()
	{
		// Random.Range with int arguments excludes the upper bound, so this yields 1 or 2.
		randomizer = Random.Range (1, 3);
		player = GameObject.Find ("Player");
		tog = false;
		ways = NavigationManager.Instance.GetWaypointSet ("CombatMove");
		ways2 = NavigationManager.Instance.GetWaypointSet ("CombatMove2");
		agent = GetComponentInChildren<AIRig> ();
		// Seeds the AI's "Timer" item with a random float from 2 to 8; this class never reads it
		// back.
		agent.AI.WorkingMemory.SetItem<float> ("Timer", Random.Range (2f, 8f));
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Application.loadedLevelName.Equals ("Scene 6 Survive") || Application.loadedLevelName.Equals ("Scene 2 Survive") || Application.loadedLevelName.Equals ("Scene 3 Survive") || Application.loadedLevelName.Equals ("Scene 4 Survive") || Application.loadedLevelName.Equals ("Scene 5 Survive") || Application.loadedLevelName.Equals ("Scene 6 Eliminate") || Application.loadedLevelName.Equals ("Scene 2 Eliminate") || Application.loadedLevelName.Equals ("Scene 3 Eliminate") || Application.loadedLevelName.Equals ("Scene 4 Eliminate") || Application.loadedLevelName.Equals ("Scene 5 Eliminate")) {
			// Positions match after rounding x and z to whole units, and y is ignored. For
			// example, an enemy at (12.4, 0, 7.6) matches a waypoint at (12, 5, 8).
			if (Mathf.RoundToInt (transform.position.x) == Mathf.RoundToInt (ways.Waypoints [3].position.x) && Mathf.RoundToInt (transform.position.z) == Mathf.RoundToInt (ways.Waypoints [3].position.z) || (Mathf.RoundToInt (transform.position.x) == Mathf.RoundToInt (ways.Waypoints [5].position.x) && Mathf.RoundToInt (transform.position.z) == Mathf.RoundToInt (ways.Waypoints [5].position.z) || Mathf.RoundToInt (transform.position.x) == Mathf.RoundToInt (ways.Waypoints [7].position.x) && Mathf.RoundToInt (transform.position.z) == Mathf.RoundToInt (ways.Waypoints [7].position.z))) {
				transform.LookAt (player.transform);
				if (Mathf.RoundToInt (transform.position.x) == Mathf.RoundToInt (ways.Waypoints [3].position.x)) {
					if (Mathf.RoundToInt (transform.position.z) == Mathf.RoundToInt (ways.Waypoints [3].position.z)) {
						// Waypoint 3 leads to 4 and waypoint 5 leads to 6; waypoint 7 sets no next
						// point.
						agent.AI.WorkingMemory.SetItem<Vector3> ("NextPoint", ways.Waypoints [4].position);
					}
				}
				if (Mathf.RoundToInt (transform.position.x) == Mathf.RoundToInt (ways.Waypoints [5].position.x)) {
					if (Mathf.RoundToInt (transform.position.z) == Mathf.RoundToInt (ways.Waypoints [5].position.z)) {
						agent.AI.WorkingMemory.SetItem<Vector3> ("NextPoint", ways.Waypoints [6].position);
					}
				}
				// The latch keeps this write from repeating every frame while the enemy stays on
				// the point. At waypoint 7, the block below writes the flag again on every frame
				// regardless.
				if (!tog) {
					agent.AI.WorkingMemory.SetItem<bool> ("attack", true);
					tog = true;
				}
				if (Mathf.RoundToInt (transform.position.x) == Mathf.RoundToInt (ways.Waypoints [7].position.x)) {
					if (Mathf.RoundToInt (transform.position.z) == Mathf.RoundToInt (ways.Waypoints [7].position.z)) {
						agent.AI.WorkingMemory.SetItem<bool> ("attack", true);
					}
				}
			} else
				tog = false;
		}
		if (Application.loadedLevelName.Equals ("Scene 6 Defend") || Application.loadedLevelName.Equals ("Scene 2 Defend") || Application.loadedLevelName.Equals ("Scene 3 Defend") || Application.loadedLevelName.Equals ("Scene 4 Defend") || Application.loadedLevelName.Equals ("Scene 5 Defend")) {
			
			// A null "waypoint" item rerolls the choice. Otherwise the earlier value is kept and
			// written back each frame, so the route stays fixed once chosen.
			if (agent.AI.WorkingMemory.GetItem<string> ("waypoint") == null)
				randomizer = Random.Range (1, 3);
			if (randomizer == 1) {
				agent.AI.WorkingMemory.SetItem<string> ("waypoint", "CombatMove");
			} else if (randomizer == 2) {
				agent.AI.WorkingMemory.SetItem<string> ("waypoint", "CombatMove2");
			}
			// String == compares contents in C#, so this matches the value written just above.
			if (agent.AI.WorkingMemory.GetItem<string> ("waypoint") == "CombatMove") {
				if (Mathf.RoundToInt (transform.position.x) == Mathf.RoundToInt (ways.Waypoints [0].position.x)) {
					if (Mathf.RoundToInt (transform.position.z) == Mathf.RoundToInt (ways.Waypoints [0].position.z) && !tog) {
						agent.AI.WorkingMemory.SetItem<bool> ("attack", true);
						tog = true;
					}
				}
			
				if (Mathf.RoundToInt (transform.position.x) == Mathf.RoundToInt (ways.Waypoints [1].position.x)) {
					if (Mathf.RoundToInt (transform.position.z) == Mathf.RoundToInt (ways.Waypoints [1].position.z)) {
						// SendMessage with DontRequireReceiver raises no error if the found object
						// lacks an EnemyDodge method. Destroy takes effect at the end of the
						// frame, so the rest of this Update still runs.
						GameObject.Find ("PlayerHealthGUI").SendMessage ("EnemyDodge", SendMessageOptions.DontRequireReceiver);
						Destroy (gameObject);
					}
				}
			}
			if (agent.AI.WorkingMemory.GetItem<string> ("waypoint") == "CombatMove2") {
				if (Mathf.RoundToInt (transform.position.x) == Mathf.RoundToInt (ways2.Waypoints [0].position.x)) {
					if (Mathf.RoundToInt (transform.position.z) == Mathf.RoundToInt (ways2.Waypoints [0].position.z) && !tog) {
						agent.AI.WorkingMemory.SetItem<bool> ("attack", true);
						tog = true;
					}
				}
			
				if (Mathf.RoundToInt (transform.position.x) == Mathf.RoundToInt (ways2.Waypoints [1].position.x)) {
					if (Mathf.RoundToInt (transform.position.z) == Mathf.RoundToInt (ways2.Waypoints [1].position.z)) {
						GameObject.Find ("PlayerHealthGUI").SendMessage ("EnemyDodge", SendMessageOptions.DontRequireReceiver);
						Destroy (gameObject);
					}
				}
			}
		}
	}
}
