// Stand-in for the Unity engine, which can't run here: only the members that src/ and the host call.
// SendMessage calls a script's messages by name, as Unity does; the host (example/) builds the scenes.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component { }

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Sprite
	{
		public string name;
	}

	public class GameObject
	{
		public string name, tag;
		public bool activeSelf = true;
		public List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
		}

		// The host's scenes have no nesting.
		public bool activeInHierarchy { get { return activeSelf; } }

		public T AddComponent<T> () where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.Find (c => c is T) as T;
		}

		public void SetActive (bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			SendMessage (value ? "OnEnable" : "OnDisable");
		}

		public void SendMessage (string methodName, object value = null)
		{
			foreach (var component in components.ToArray ()) {
				var method = component.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method != null)
					method.Invoke (component, method.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}
	}

	public static class Time
	{
		public static float timeScale = 1, deltaTime;
	}

	public static class Application
	{
		public static int loadedLevel;
		// Set by LoadLevel; the host loads it once the current call or frame has returned.
		public static int? levelToLoad;
		public static bool quitting;

		public static void LoadLevel (int index)
		{
			levelToLoad = index;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("open " + url);
		}

		public static void Quit ()
		{
			quitting = true;
		}
	}

	public static class PlayerPrefs
	{
		public static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			return ints.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value)
		{
			ints[key] = value;
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		// The key that went down in this frame, set by the host.
		public static KeyCode? keyDown;

		public static bool GetKeyDown (KeyCode key)
		{
			return keyDown == key;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement { }
