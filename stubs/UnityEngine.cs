// Stand-in for the Unity engine's API, not the engine: only the members that the scripts of src/
// call, and what a host needs to set up objects and read back what the scripts did. No engine
// loop, physics, rendering or sound output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		// True once Destroy was called on this object.
		public bool destroyed;
		public static void Destroy (Object obj)
		{
			obj.destroyed = true;
		}
	}
	public class Component : Object
	{
		// The GameObject this component was added to; the others below are found on it.
		public GameObject gameObject { get; internal set; }
		public Collider collider
		{
			get { return gameObject.collider; }
		}
		public AudioSource audio
		{
			get { return gameObject.GetComponent<AudioSource>(); }
		}
		public Renderer renderer
		{
			get { return gameObject.GetComponent<Renderer>(); }
		}
	}
	public class Behaviour : Component
	{
	}
	public class MonoBehaviour : Behaviour
	{
	}
	public class Collider : Component
	{
		public bool enabled = true;
	}
	public class AudioSource : Component
	{
		public bool isPlaying;
		public void Play ()
		{
			isPlaying = true;
		}
		public void Stop ()
		{
			isPlaying = false;
		}
	}
	public class Animation : Component
	{
		// The clip that Play was last given.
		public string lastClip;
		public void Play (string clip)
		{
			lastClip = clip;
		}
	}
	public class Renderer : Component
	{
		public Material material = new Material();
	}
	public class Material
	{
		public Vector2 mainTextureOffset;
	}
	public struct Vector2
	{
		public float x;
		public float y;
		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}
	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		private List<Component> components = new List<Component>();
		public GameObject (string name)
		{
			this.name = name;
		}
		public void SetActive (bool value)
		{
			activeSelf = value;
		}
		public Component AddComponent (Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent(typeof(T));
		}
		// The first component of type T on this object, or null.
		public T GetComponent<T> () where T : Component
		{
			foreach (var component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return null;
		}
		public Collider collider
		{
			get { return GetComponent<Collider>(); }
		}
		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}
	}
	public class YieldInstruction
	{
	}
	public class WaitForSeconds : YieldInstruction
	{
		public float seconds;
		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
	public static class Application
	{
		// The level last loaded, null until one is.
		public static string loadedLevelName;
		// True once Quit was called.
		public static bool quit;
		public static void LoadLevel (string name)
		{
			loadedLevelName = name;
		}
		public static void Quit ()
		{
			quit = true;
		}
	}
	public static class Screen
	{
		// Null until a script sets it; the cursor is shown then.
		public static bool? showCursor;
	}
	public static class Time
	{
		// Seconds since the start, set by the host.
		public static float time;
	}
}
