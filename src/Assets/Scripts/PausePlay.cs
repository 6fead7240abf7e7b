/*
 * Pauses and resumes play by setting Time.timeScale, swapping the play and pause buttons and
 * pausing the scene's music. The "Music" preference is read once in Awake and gates clicks and the
 * music restart.
 */
using UnityEngine;

public class PausePlay : MonoBehaviour {
	public Animator animator;
	public GameObject playGame, pauseGame;
	public GameObject clickAudio;

	private bool isWork;
	private int music;

	private bool isPaused;

	private void Awake()
	{
		Time.timeScale = 1;
		music = PlayerPrefs.GetInt("Music");
		if(music == 0)
		{
			AudioSource audio = GetComponent<AudioSource>();
			audio.Pause();
			isWork = false;
		}
	}

	public void Pause()
	{
		if(music == 1)
		{
			clickAudio.SetActive(false);
			clickAudio.SetActive(true);
		}
		pauseGame.SetActive(false);
		playGame.SetActive(true);
		// At zero, time-scaled updates stop until Play sets the scale back to 1.
		Time.timeScale = 0; 
		//Pause Music
		AudioSource audio = GetComponent<AudioSource>();
		audio.Pause();
		isPaused = true;
	}

	public void Play()
	{
		if(music == 1)
		{
			clickAudio.SetActive(false);
			clickAudio.SetActive(true);
		}
		Time.timeScale = 1;
		playGame.SetActive(false);
		pauseGame.SetActive(true);
		//Play Music
		if(music == 1 && isPaused == true)
		{
			AudioSource audio = GetComponent<AudioSource>();
			audio.Play();
			isPaused = false;
		}
	}

	public void GoHome()
	{
		if(music == 1)
		{
			clickAudio.SetActive(false);
			clickAudio.SetActive(true);
		}
		Application.LoadLevel(0);
	}

	public void SureGoExit()
	{
		// Slows play to a tenth of normal speed while the exit prompt is shown, and OutExit
		// restores 1.
		Time.timeScale = 0.1f;
		animator.SetInteger("SureGoExit", 1);
	}

	public void OutExit()
	{
		animator.SetInteger("SureGoExit", 0);
		Time.timeScale = 1;
	}

	public void AppExit()
	{
		if(music == 1)
		{
			clickAudio.SetActive(false);
			clickAudio.SetActive(true);
		}
		Debug.Log("Exit");
		Application.Quit();
	}
}
