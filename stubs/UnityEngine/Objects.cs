// Stand-in for the Unity engine's objects and components (UnityEngine.Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour, Rigidbody, Animation, Texture2D, GUIStyle): only what the game's scripts call, with Unity's meaning.
// Unity is not rebuilt: there is no physics, rendering or object hierarchy; the Host class runs the scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal float destroyAt = float.MaxValue;

		public virtual string name { get; set; }

		// Clones the original's object at the given place and returns the same kind: a component's original gives the clone's component.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Fields are copied as they are, so a reference to the original or one of its
			// components still points there; Unity points such references at the clone.
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = new GameObject (source.name + "(Clone)") { tag = source.tag };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Component component in source.components.Where (c => !(c is Transform)))
				clone.Add ((Component)component.MemberwiseClone ());
			return original is Component ? clone.GetComponent (original.GetType ()) : clone;
		}

		// The object is gone at the end of the frame in which t seconds of game time have passed; the earliest call counts.
		public static void Destroy (Object obj, float t = 0)
		{
			obj.destroyAt = Math.Min (obj.destroyAt, Time.time + t);
		}

		public static T[] FindObjectsOfType<T> () where T : Object
		{
			return Host.objects.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<T> ().ToArray ();
		}

		public override string ToString ()
		{
			return name;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();

		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; } = true;
		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		// A new object belongs to the scene that is running.
		public GameObject (string name, params Type[] components)
		{
			this.name = name;
			transform = (Transform)Add (new Transform ());
			Host.objects.Add (this);
			foreach (Type type in components)
				AddComponent (type);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type componentType)
		{
			return Add ((Component)Activator.CreateInstance (componentType));
		}

		internal Component Add (Component component)
		{
			component.gameObject = this;
			components.Add (component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null) {
				behaviour.started = false;
				behaviour.Call ("Awake");
			}
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof(T));
		}

		public Component GetComponent (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}

		// Objects here have no children, so this is the object's own component.
		public T GetComponentInChildren<T> () where T : Component
		{
			return GetComponent<T> ();
		}

		// Calls the named method, private ones too, on each of the object's behaviours.
		public void SendMessage (string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToArray ())
				received |= behaviour.Call (methodName);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}

		// Only active objects of the running scene are found.
		public static GameObject Find (string name)
		{
			return Host.objects.Find (o => o.activeSelf && o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Host.objects.Find (o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.GetComponent<Animation> (); } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> () where T : Component
		{
			return gameObject.GetComponentInChildren<T> ();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void LookAt (Transform target)
		{
			LookAt (target.position);
		}

		public void LookAt (Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction.magnitude > 0)
				rotation = Quaternion.LookRotation (direction, Vector3.up);
		}

		// Moves in the object's own axes.
		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis (angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		public Vector3 TransformDirection (Vector3 direction)
		{
			return rotation * direction;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal bool Call (string methodName)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null)
				return false;
			((Action)method.CreateDelegate (typeof(Action), this)) ();
			return true;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	// Plays no clips: it keeps which one was asked for last, for the host to read.
	public class Animation : Behaviour
	{
		string playing;

		/// <summary>
		/// Always true here; Unity returns false when there is no clip of that name.
		/// </summary>
		public bool Play (string animation)
		{
			playing = animation;
			return true;
		}

		/// <summary>
		/// fadeLength is ignored and the clip counts as playing at once, where Unity blends into it
		/// over that time.
		/// </summary>
		public void CrossFade (string animation, float fadeLength)
		{
			playing = animation;
		}

		public bool IsPlaying (string name)
		{
			return playing == name;
		}
	}

	public class Texture2D : Object
	{
		public Texture2D (int width, int height)
		{
		}
	}

	public class GUIStyle
	{
	}

	public class RangeAttribute : Attribute
	{
		public RangeAttribute (float min, float max)
		{
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}
}
