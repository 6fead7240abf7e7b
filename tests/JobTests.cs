// One class, never run in parallel: the engine is static.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class JobTests
{
	/// <summary>
	/// Set by Load, and later clicks go to this scene even after another Scene is built.
	/// </summary>
	Scene scene;

	/// <summary>
	/// FirstStart 1 keeps the menu off its first-start path, so the Music value given here is the
	/// one the scene starts with.
	/// </summary>
	void Load(int level, int music)
	{
		PlayerPrefs.SetInt("FirstStart", 1);
		PlayerPrefs.SetInt("Music", music);
		scene = new Scene(level);
	}

	/// <summary>
	/// Captures only what this click logs, then appends the state line, for example "0.5\ntimeScale
	/// 1, ...".
	/// </summary>
	string Click(string line)
	{
		StringWriter log = new();
		Console.SetOut(log);
		scene.Click(line);
		return log + scene.ToString();
	}

	[Fact]
	public void MenuStart()
	{
		PlayerPrefs.SetInt("FirstStart", 0);
		PlayerPrefs.SetInt("Music", 0);
		// On a first start the menu plays music and sets both prefs to 1, although Music was 0.
		Assert.Contains("music playing", new Scene(0).ToString());
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal(1, PlayerPrefs.GetInt("FirstStart"));
		Load(0, 0);
		Assert.Contains("paused, clickAudio hidden, MusicOn hidden, MusicOff shown", scene.ToString());
	}

	/// <summary>
	/// The handler only requests the load, and Click builds no new Scene, so levelToLoad keeps the
	/// index.
	/// </summary>
	[Theory]
	[InlineData(0, "Work", 1)]
	[InlineData(1, "GoHome", 0)]
	public void PlayAndHomeLoadTheOtherScene(int level, string button, int next)
	{
		Load(level, 1);
		Click(button);
		Assert.Equal(next, Application.levelToLoad);
	}

	/// <summary>
	/// On level 1 the exit panel sets timeScale to 0.1 while open and 1 once closed.
	/// </summary>
	[Theory]
	[InlineData(0, "Option", "Back", "Option 1", "Option 0")]
	[InlineData(0, "SureExit", "NoExit", "ExitMenu 1", "ExitMenu 0")]
	[InlineData(1, "SureGoExit", "OutExit", "timeScale 0.1, music playing, SureGoExit 1", "timeScale 1, music playing, SureGoExit 0")]
	public void PanelsOpenAndClose(int level, string open, string close, string opened, string closed)
	{
		Load(level, 1);
		Assert.Contains(opened, Click(open));
		Assert.Contains(closed, Click(close));
	}

	[Fact]
	public void MusicSwitch()
	{
		Load(0, 1);
		Assert.Contains("paused, clickAudio hidden, MusicOn hidden, MusicOff shown", Click("OptionMusicOff"));
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		// This new Scene reads the Music 0 stored by the click above, so the pref carries across
		// scenes.
		Assert.Contains("paused", new Scene(1).ToString());
		Assert.Contains("playing, clickAudio hidden, MusicOn shown, MusicOff hidden", Click("OptionMusicOn"));
		Assert.True(((ButtonsMenu)scene.scripts[0]).isMusicPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
	}

	[Fact]
	public void VoiceSwitch()
	{
		Load(0, 1);
		Assert.Contains("VoiceOn hidden, VoiceOff shown", Click("OptionVoiceOff"));
		Assert.Contains("VoiceOn shown, VoiceOff hidden", Click("OptionVoiceOn"));
	}

	/// <summary>
	/// Pause sets timeScale 0 and pauses; Play sets 1 back but resumes music and the click sound
	/// only when Music is 1.
	/// </summary>
	[Theory]
	[InlineData(1, "timeScale 1, music playing, playGame hidden, pauseGame shown, clickAudio shown")]
	[InlineData(0, "timeScale 1, music paused, playGame hidden, pauseGame shown, clickAudio hidden")]
	public void PauseAndPlayResumeMusicOnlyWhenOn(int music, string played)
	{
		Load(1, music);
		Assert.Contains("timeScale 0, music paused, playGame shown, pauseGame hidden", Click("Pause"));
		Assert.Contains(played, Click("Play"));
	}

	/// <summary>
	/// Traced pairs: slider 0.1 gives timeScale 0.3, 0.5 gives 1 and 0.8 gives 2; the slider value
	/// is logged first.
	/// </summary>
	[Theory]
	[InlineData("0.1", "0.3")]
	[InlineData("0.25", "0.5")]
	[InlineData("0.5", "1")]
	[InlineData("0.7", "1.5")]
	[InlineData("0.8", "2")]
	public void GameSpeed(string value, string timeScale)
	{
		Load(1, 1);
		Assert.StartsWith(value + "\ntimeScale " + timeScale + ",", Click("GameSpeed " + value));
	}

	[Theory]
	[InlineData(0, 1, "Quit", "clickAudio shown")]
	[InlineData(1, 0, "Exit", "clickAudio hidden")]
	public void AppExitQuitsWithAClickOnlyWhileMusicIsOn(int level, int music, string log, string click)
	{
		Load(level, music);
		// Reset because quitting is static and an earlier test may have set it.
		Application.quitting = false;
		string state = Click("AppExit");
		// The first logged line tells the scenes apart: "Quit" from the menu, "Exit" from level 1.
		Assert.StartsWith(log, state);
		Assert.Contains(click, state);
		Assert.True(Application.quitting);
	}
}
