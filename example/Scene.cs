// Plays Unity: loads the menu, set up in code, then calls a handler a line, each then a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
	/// <summary>
	/// Holds the script under test at index 0 and, on level 1 only, a GameSpeedSlider after it;
	/// Call visits them in this order.
	/// </summary>
	public List<MonoBehaviour> scripts = new();
	public AudioSource music;
	/// <summary>
	/// One Animator shared by the scene: it is set into every Animator field of scripts[0], and
	/// ToString prints the integers set on it.
	/// </summary>
	public Animator animator = new();
	public Slider slider;
	/// <summary>
	/// Maps each GameObject field name of scripts[0] to a new object set into that field, so
	/// ToString can report it as shown or hidden.
	/// </summary>
	public Dictionary<string, GameObject> wired = new();

	public static void Main()
	{
		Scene scene = new Scene(0);
		Console.WriteLine(scene);
		// Stops at end of input, where ReadLine gives null, or once a handler has called
		// Application.Quit.
		for(string line; !Application.quitting && (line = Console.ReadLine()?.Trim()) != null;)
		{
			if(line == "")
				continue;
			scene.Click(line);
			// The constructor resets levelToLoad to -1, so one LoadLevel call rebuilds the scene
			// only once.
			if(Application.levelToLoad >= 0)
				scene = new Scene(Application.levelToLoad);
			Console.WriteLine(scene);
		}
	}

	public Scene(int level)
	{
		Application.levelToLoad = -1;
		GameObject holder = new GameObject();
		music = holder.AddComponent<AudioSource>();
		music.Play();
		// AddComponent runs Awake at once, so Awake sees the AudioSource added above but not yet
		// the Animator or GameObject fields wired below.
		scripts.Add(level == 0 ? holder.AddComponent<ButtonsMenu>() : holder.AddComponent<PausePlay>());
		foreach(FieldInfo field in scripts[0].GetType().GetFields())
		{
			if(field.FieldType == typeof(Animator))
				field.SetValue(scripts[0], animator);
			if(field.FieldType == typeof(GameObject))
			{
				wired[field.Name] = new GameObject();
				// Only these four names start hidden; every other GameObject field starts shown.
				wired[field.Name].SetActive(!new[] { "clickAudio", "MusicOff", "VoiceOff", "playGame" }.Contains(field.Name));
				field.SetValue(scripts[0], wired[field.Name]);
			}
		}
		if(level == 1)
		{
			GameObject speed = new GameObject();
			slider = speed.AddComponent<Slider>();
			scripts.Add(speed.AddComponent<GameSpeedSlider>());
		}
		// Only a non-public Update declared on the script's own type is found; this first call
		// runs before any click.
		Call("Update", BindingFlags.NonPublic);
	}

	public void Click(string line)
	{
		// For "GameSpeed 0.5", words is ["GameSpeed", "0.5"], so the slider holds 0.5 before
		// GameSpeed runs.
		string[] words = line.Split(' ');
		if(words.Length > 1 && slider != null)
			slider.value = float.Parse(words[1]);
		// Scripts that declare no public method of this name are skipped.
		Call(words[0], BindingFlags.Public);
		Call("Update", BindingFlags.NonPublic);
	}

	void Call(string name, BindingFlags flags)
	{
		foreach(MonoBehaviour script in scripts)
			script.GetType().GetMethod(name, flags | BindingFlags.Instance | BindingFlags.DeclaredOnly)?.Invoke(script, null);
	}

	public override string ToString()
	{
		// Gives, for example, "timeScale 1, music playing, clickAudio hidden, MusicOn shown".
		return "timeScale " + Time.timeScale + ", music " + (music.isPlaying ? "playing" : "paused")
			+ string.Concat(animator.integers.Select(i => ", " + i.Key + " " + i.Value))
			+ string.Concat(wired.Select(w => ", " + w.Key + (w.Value.activeSelf ? " shown" : " hidden")));
	}
}
