// Stands in for the Unity engine: just the members that the scripts call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject { get; set; }

		public T GetComponent<T>() where T : Component
		{
			return (T)gameObject.components.Find(c => c is T);
		}
	}

	public class MonoBehaviour : Component {}

	public class GameObject
	{
		public bool activeSelf = true;
		public List<Component> components = new();

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
			return component;
		}
	}

	public class Animator : Component
	{
		public Dictionary<string, int> integers = new();

		public void SetInteger(string name, int value)
		{
			integers[name] = value;
		}
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory for this process only, unlike Unity, which saves PlayerPrefs between
		/// runs.
		/// </summary>
		static Dictionary<string, int> ints = new();

		public static int GetInt(string key)
		{
			ints.TryGetValue(key, out int value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Application
	{
		public static int levelToLoad = -1;
		public static bool quitting;

		/// <summary>
		/// Only records the index for Scene to read, while Unity's LoadLevel loads that scene.
		/// </summary>
		public static void LoadLevel(int index)
		{
			levelToLoad = index;
		}

		public static void Quit()
		{
			quitting = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class HideInInspector : Attribute {}
}

namespace UnityEngine.UI
{
	public class Slider : Component
	{
		public float value;
	}

	public class Text : Component {}
}
