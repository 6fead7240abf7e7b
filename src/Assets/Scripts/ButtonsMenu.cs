/*
 * Runs the main menu: Awake resets time and loads the saved "Music" preference, and the buttons
 * play a click, drive animator parameters, load a scene or quit. The field music mirrors
 * PlayerPrefs "Music" (1 on, 0 off) and is re-read every frame, so each handler sees the latest
 * toggle. Clicks sound only while music is 1.
 */
using UnityEngine;

public class ButtonsMenu : MonoBehaviour {
	private string nameOfLevel;  
    public Animator animator;
	public GameObject clickAudio;
	public GameObject MusicOn, MusicOff;
	public GameObject VoiceOn, VoiceOff;
	[HideInInspector]
	public bool isMusicPlaying;
	private int music;
	private int firstStart;

	private void Awake()
	{
		// PausePlay can leave time at 0 or 0.1 when going home, so this restores normal speed.
		Time.timeScale = 1;

		// A missing key reads as 0, so the first launch turns music on and sets FirstStart to 1,
		// which keeps later choices.
		firstStart = PlayerPrefs.GetInt("FirstStart");
		if(firstStart == 0)
		{
			PlayerPrefs.SetInt("FirstStart", 0);
		}
		if(firstStart == 0)
		{
			PlayerPrefs.SetInt("Music", 1);
			PlayerPrefs.SetInt("FirstStart", 1);
		}

		music = PlayerPrefs.GetInt("Music");
		if(music == 0)
		{
			AudioSource audio = GetComponent<AudioSource>();
			audio.Pause();
		}
	}

	private void Update()
	{
		// Only the off state is mirrored onto the icons here.
		music = PlayerPrefs.GetInt("Music");
		if(music == 0)
		{
			MusicOn.SetActive(false);
			MusicOff.SetActive(true);
		}
	}
	
	public void Work()
	{
		if(music == 1)
		{
			// Switching the click object off and on again restarts it for each press.
			clickAudio.SetActive(false);
			clickAudio.SetActive(true);
		}
		Application.LoadLevel(1);
	}

	public void Option()
	{
		if(music == 1)
		{
			clickAudio.SetActive(false);
			clickAudio.SetActive(true);
		}
		animator.SetInteger("Option", 1);
	}

 	public void OptionMusicOff()
 	{
 		MusicOn.SetActive(false);
 		MusicOff.SetActive(true);

		AudioSource audio = GetComponent<AudioSource>();
		audio.Pause();
		// Saving 0 also silences the click sounds, because every handler checks music.
		PlayerPrefs.SetInt("Music", 0);
 	}
 	
 	public void OptionMusicOn()
 	{
 		if(music == 1)
		{
			clickAudio.SetActive(false);
			clickAudio.SetActive(true);
		}
 		MusicOn.SetActive(true);
 		MusicOff.SetActive(false);

		AudioSource audio = GetComponent<AudioSource>();
		
		audio.Play();
		isMusicPlaying = true;
		PlayerPrefs.SetInt("Music", 1);
 	}

 	public void OptionVoiceOff()
 	{
 		VoiceOn.SetActive(false);
 		VoiceOff.SetActive(true);
 	}
 	
 	public void OptionVoiceOn()
 	{
 		VoiceOn.SetActive(true);
 		VoiceOff.SetActive(false);
 	}

	public void Back()
	{
		if(music == 1)
		{
			clickAudio.SetActive(false);
			clickAudio.SetActive(true);
		}
		animator.SetInteger("Option", 0);
	}

	public void SureExit()
	{
		if(music == 1)
		{
			clickAudio.SetActive(false);
			clickAudio.SetActive(true);
		}
		animator.SetInteger("ExitMenu", 1);
	}

	public void NoExit()
	{
		if(music == 1)
		{
			clickAudio.SetActive(false);
			clickAudio.SetActive(true);
		}
		animator.SetInteger("ExitMenu", 0);
	}

	public void AppExit()
	{
		if(music == 1)
		{
			clickAudio.SetActive(false);
			clickAudio.SetActive(true);
		}
		Application.Quit();
		Debug.Log("Quit");
	}
}
