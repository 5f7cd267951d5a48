// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): the members the scripts call, with what a player would see or hear as one line on standard output.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Here the clone is an empty object with the "(Clone)" name. Unity instead copies the
			// original together with its components.
			GameObject clone = new GameObject (original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Console.WriteLine ("[spawn] " + clone.name + " at " + position);
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message) => Debug.Log (message);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
			Console.WriteLine ("[" + name + "] " + (value ? "shown" : "hidden"));
		}

		public T AddComponent<T> () where T : Component, new()
		{
			// Unity runs Awake on an added MonoBehaviour at once. This stub calls nothing, and the
			// host sends Awake itself.
			T component = new T { name = name, gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		// The stand-in's objects hold no children, so only the object itself is searched.
		public T GetComponentInChildren<T> () where T : Component => GetComponent<T> ();

		public void SendMessage (string methodName)
		{
			foreach (Component component in components.ToArray ()) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				// A message that no component handles is silently ignored here. Unity's default
				// RequireReceiver option reports an error instead.
				method?.Invoke (component, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () => "(" + x + ", " + y + ", " + z + ")";
	}

	// Holds only the direction it looks along.
	public struct Quaternion
	{
		public Vector3 forward;

		public static Quaternion LookRotation (Vector3 forward) => new Quaternion { forward = forward };
	}

	public static class Time
	{
		// Moved by the host between frames.
		public static float time;
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		public static int Range (int min, int max) => random.Next (min, max);
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
		public static void LogWarning (object message) => Console.WriteLine ("Warning: " + message);
		public static void LogError (object message) => Console.WriteLine ("Error: " + message);
	}

	public class Camera : Component
	{
		public static Camera main;
	}

	public class ParticleSystem : Component
	{
		public void Play () => Console.WriteLine ("[effect] " + name + " plays at " + transform.position);
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume) => Console.WriteLine ("[sound] " + clip.name + " at " + position + ", volume " + volume);
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point, normal;
	}

	public class Collider : Component
	{
	}

	public class HideInInspector : Attribute
	{
	}

	public class WaitForSeconds
	{
		public WaitForSeconds (float seconds)
		{
		}
	}

	public static class Application
	{
		public static int loadedLevel => SceneManagement.SceneManager.GetActiveScene ().buildIndex;

		public static void OpenURL (string url) => Console.WriteLine ("[url] " + url);
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
	}

	public static class SceneManager
	{
		static Scene active;

		public static Scene GetActiveScene () => active;

		public static void LoadScene (int sceneBuildIndex) => active.buildIndex = sceneBuildIndex;
	}
}
