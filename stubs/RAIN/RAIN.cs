// Stand-in for the RAIN AI asset (third-party, not served): the AI rig with its working memory,
// and the waypoint sets that a scene registers. RAIN's behaviour trees and navigation are not rebuilt.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace RAIN.Core
{
	public class AIRig : MonoBehaviour
	{
		public readonly AI AI = new AI ();
	}

	public class AI
	{
		public readonly WorkingMemory WorkingMemory = new WorkingMemory ();
	}

	// What the AI knows, by name.
	public class WorkingMemory
	{
		readonly Dictionary<string, object> items = new Dictionary<string, object> ();

		public void SetItem<T> (string name, T value)
		{
			items [name] = value;
		}

		public T GetItem<T> (string name)
		{
			object value;
			return items.TryGetValue (name, out value) ? (T)value : default(T);
		}
	}
}

namespace RAIN.Navigation.Waypoints
{
	public class Waypoint
	{
		public Vector3 position;
	}

	public class WaypointSet
	{
		public readonly string Name;
		public readonly List<Waypoint> Waypoints;

		public WaypointSet (string name, params Vector3[] positions)
		{
			Name = name;
			Waypoints = positions.Select (p => new Waypoint { position = p }).ToList ();
		}
	}
}

namespace RAIN.Navigation
{
	using RAIN.Navigation.Waypoints;

	public class NavigationManager
	{
		public static readonly NavigationManager Instance = new NavigationManager ();

		readonly Dictionary<string, WaypointSet> sets = new Dictionary<string, WaypointSet> ();

		// The scene's set of that name replaces an earlier one.
		public void Register (WaypointSet set)
		{
			sets [set.Name] = set;
		}

		public WaypointSet GetWaypointSet (string name)
		{
			WaypointSet set;
			return sets.TryGetValue (name, out set) ? set : null;
		}
	}
}
