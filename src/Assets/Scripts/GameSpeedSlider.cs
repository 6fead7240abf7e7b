/*
 * Maps a 0 to 1 slider value onto one of five Time.timeScale steps whenever GameSpeed is called.
 */
using UnityEngine;

using UnityEngine.UI;

public class GameSpeedSlider : MonoBehaviour {
	private Slider slider;
	private Text text;
	private float num;

	private void Awake()
	{	
		slider = GetComponent<Slider>();
	}

	public void GameSpeed()
	{
		num = slider.value;
		Debug.Log(num);

		// Bands share their edges and later checks win, so 0.25 gives 0.5.
		if(num >= 0.0f && num <= 0.25f)
			Time.timeScale = 0.3f;
		if(num >= 0.25f && num <= 0.4f)
			Time.timeScale = 0.5f;
		if(num >= 0.4f && num <= 0.6f)
			Time.timeScale = 1;
		if(num >= 0.6f && num <= 0.75f)
			Time.timeScale = 1.5f;
		if(num >= 0.75f && num <= 1)
			Time.timeScale = 2;
	}
}
