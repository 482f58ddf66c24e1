// A plain stand-in for the Unity engine: only what the scripts and the example host call.
// It renders, plays and loads nothing; a scene is a list of named objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class AudioSource : Behaviour
	{
		public void Play() => Console.WriteLine("Sound: " + gameObject.name + " plays");
	}

	public class Camera : Behaviour
	{
		public static Camera main => GameObject.Find("Main Camera").GetComponent<Camera>();
	}

	public class GameObject
	{
		static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();
		public string name;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static void NewScene() => scene = new List<GameObject>();
		public static GameObject Find(string name) => scene.Find(o => o.activeSelf && o.name == name);

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public void SetActive(bool value) => activeSelf = value;

		// Calls the method, public or private, on each component, as Start, Update and OnClick are.
		public void SendMessage(string methodName)
		{
			foreach (Component component in components)
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}

	// Kept in memory; Save() writes them to PlayerPrefs.txt, which is read on first use.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs => prefs ??= File.Exists(file)
			? File.ReadAllLines(file).Select(line => line.Split('=', 2)).Where(pair => pair.Length == 2).ToDictionary(pair => pair[0], pair => pair[1])
			: new Dictionary<string, string>();

		static string Get(string key) => Prefs.TryGetValue(key, out string value) ? value : "0";
		public static int GetInt(string key) => int.Parse(Get(key), CultureInfo.InvariantCulture);
		public static float GetFloat(string key) => float.Parse(Get(key), CultureInfo.InvariantCulture);
		public static void SetInt(string key, int value) => Prefs[key] = value.ToString(CultureInfo.InvariantCulture);
		public static void SetFloat(string key, float value) => Prefs[key] = value.ToString(CultureInfo.InvariantCulture);
		public static void Save() => File.WriteAllLines(file, Prefs.Select(pair => pair.Key + "=" + pair.Value));
	}

	public static class Mathf
	{
		public static int RoundToInt(float f) => (int)Math.Round(f);
	}

	public static class Application
	{
		public static int loadedLevel = -1;
		public static void LoadLevel(int index) => loadedLevel = index;
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static KeyCode keyDown; // the key that the host presses for one frame
		public static bool GetKeyDown(KeyCode key) => key == keyDown;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour { }
}
