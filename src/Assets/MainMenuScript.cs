/*
 * Runs a gaze-driven main menu: looking at a button highlights it and schedules its action with
 * Invoke, and looking away cancels it with CancelInvoke. Start loads the dwell delay, ambient
 * volume and ambient playback position from PlayerPrefs. Play saves the ambient position and loads
 * the briefing scene. Options and Back play the same camera, canvas, earth and sun clips forward
 * or in reverse. The options buttons step the dwell delay and volume, write each change to
 * PlayerPrefs, and repeat every 0.5 s while gazed at.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour {
	
	private bool gazedAt;
	/// <summary>
	/// Dwell delay in seconds before the Play, Options, Back and volume buttons fire, stored under
	/// "GazeTimer".
	/// </summary>
	private float GazeTimer;
	/// <summary>
	/// Ambient volume from 0 to 1; PlayerPrefs holds 0.01 where the player chose silence.
	/// </summary>
	private float AmbientVol;
	
	public GameObject PlayButton, OptionsButton, OptionsBackButton, OptionsResetButton, OptionsGazeUpButton, OptionsGazeDownButton, OptionsVolUpButton, OptionsVolDownButton;
	/// <summary>
	/// Highlight sprites by index: 0 Play, 1 Options, 2 Back, 3 Reset, 4 all step buttons.
	/// </summary>
	public Sprite[] MenuButtonImage;
	/// <summary>
	/// Used by index: 0 click tone, 2 looped during the reset dwell, 3 on reset, 4 on pointer
	/// enter, 5 when a step hits its limit.
	/// </summary>
	public AudioSource[] MenuAudioSource;
	public AudioSource AmbientSound;
	public Animation MainCameraAnim, CanvasAnim, PlanetEarthAnim, SunAnim;
	public GameObject MainPanel, OptionsPanel;
	public Text GazeTimerText, VolumeText;
	public int Missionavailable;
	public int Money;

	
	// Use this for initialization
	void Start () {

		// A missing key reads as 0, so a first run, or any value under 0.5, gets a 2.0 s dwell.
		if (PlayerPrefs.GetFloat ("GazeTimer") < 0.5f) {PlayerPrefs.SetFloat ("GazeTimer", 2.0f);}

		// A stored 0 counts as unset and becomes 0.5, so silence is saved as 0.01 instead.
		if (PlayerPrefs.GetFloat ("AmbientVol") == 0.0f) {PlayerPrefs.SetFloat ("AmbientVol", 0.5f); AmbientVol=0.5f;}


		AmbientVol = PlayerPrefs.GetFloat ("AmbientVol");
		// Turns the 0.01 silence marker back into 0, so the sound is muted and the label reads
		// "0%".
		if(AmbientVol == 0.01f) {AmbientVol -= 0.01f;}
		AmbientSound.volume = AmbientVol;
		VolumeText.text = Mathf.RoundToInt(AmbientVol*100).ToString()+"%";

		GazeTimer = PlayerPrefs.GetFloat ("GazeTimer");
		// Resumes the ambient track where PlayButtonClick1 saved it before the last scene load.
		AmbientSound.time = PlayerPrefs.GetFloat ("AmbientTime");
		GazeTimerText.text = GazeTimer+"s";
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void PlayButtonPointerEnter() {
		MenuAudioSource [4].Play ();
		gazedAt = true;
		// Fires after the dwell delay unless PlayButtonPointerExit cancels it first.
		Invoke ("PlayButtonClick", GazeTimer);
		PlayButton.GetComponent<Image> ().overrideSprite = MenuButtonImage [0];
	}
	
	public void PlayButtonPointerExit() {
		gazedAt = false;
		CancelInvoke ("PlayButtonClick");
		PlayButton.GetComponent<Image> ().overrideSprite = null;
	}
	
	
	void PlayButtonClick() {
		SoundClickTone();
		// The 0.4 s gap lets the click tone play before the scene changes.
		Invoke ("PlayButtonClick1", 0.4f);
	}
	
	void PlayButtonClick1() {
		PlayerPrefs.SetFloat ("AmbientTime", AmbientSound.time);
		Application.LoadLevel ("BriefingRoomScene");
	
	}
	
	public void OptionsButtonPointerEnter() {
		MenuAudioSource [4].Play ();
		gazedAt = true;
		Invoke ("OptionsButtonClick", GazeTimer);
		OptionsButton.GetComponent<Image> ().overrideSprite = MenuButtonImage [1];
	}
	
	public void OptionsButtonPointerExit() {
		gazedAt = false;
		CancelInvoke ("OptionsButtonClick");
		OptionsButton.GetComponent<Image> ().overrideSprite = null;
	}
	
	void OptionsButtonClick() {
		SoundClickTone();
		MainCameraAnim ["MenuCameraMove"].speed = 1;
		MainCameraAnim.Play ();
		
		CanvasAnim ["MenuCanvasMove"].speed = 1;
		CanvasAnim.Play ();
		
		PlanetEarthAnim ["MenuEarthScale"].speed = 1;
		PlanetEarthAnim.Play ();
		
		SunAnim ["SunAnimation"].speed = 1;
		SunAnim.Play ();

		// Drops actions queued while the view moves; CancelInvoke1 clears them again after 1 s.
		CancelInvoke ("OptionsButtonClick");
		CancelInvoke ("OptionsBackButtonClick");
		CancelInvoke ("PlayButtonClick");
		CancelInvoke ("PlayButtonClick1");
		Invoke ("CancelInvoke1", 1f);
	}
	
	public void OptionsBackButtonPointerEnter() {
		MenuAudioSource [4].Play ();
		gazedAt = true;
		Invoke ("OptionsBackButtonClick", GazeTimer);
		OptionsBackButton.GetComponent<Image> ().overrideSprite = MenuButtonImage [2];
	}
	
	public void OptionsBackButtonPointerExit() {
		gazedAt = false;
		CancelInvoke ("OptionsBackButtonClick");
		OptionsBackButton.GetComponent<Image> ().overrideSprite = null;
	}
	
	void OptionsBackButtonClick() {
		SoundClickTone();
		
		MainCameraAnim ["MenuCameraMove"].speed = -1;
		// With speed -1, starting at the clip's length plays it from end to start. Starting at 0
		// would end it at once.
		MainCameraAnim["MenuCameraMove"].time = MainCameraAnim["MenuCameraMove"].length;
		MainCameraAnim.Play ();
		
		CanvasAnim ["MenuCanvasMove"].speed = -1;
		CanvasAnim["MenuCanvasMove"].time = CanvasAnim["MenuCanvasMove"].length;
		CanvasAnim.Play ();
		
		PlanetEarthAnim ["MenuEarthScale"].speed = -1;
		PlanetEarthAnim["MenuEarthScale"].time = PlanetEarthAnim["MenuEarthScale"].length;
		PlanetEarthAnim.Play ();
		
		SunAnim ["SunAnimation"].speed = -1;
		SunAnim["SunAnimation"].time = SunAnim["SunAnimation"].length;
		SunAnim.Play ();
		Invoke ("CancelInvoke1", 1f);
	}
	
	
	
	public void OptionsResetButtonPointerEnter() {
		MenuAudioSource [4].Play ();
		gazedAt = true;
		// Reset waits a fixed 5 s, not GazeTimer, with sound 2 playing until the pointer leaves.
		Invoke ("OptionsResetButtonClick", 5.0f);
		MenuAudioSource [2].Play ();
		OptionsResetButton.GetComponent<Image> ().overrideSprite = MenuButtonImage [3];
	}
	
	public void OptionsResetButtonPointerExit() {
		gazedAt = false;
		CancelInvoke ("OptionsResetButtonClick");
		MenuAudioSource [2].Stop ();
		OptionsResetButton.GetComponent<Image> ().overrideSprite = null;
	}
	
	void OptionsResetButtonClick() {
		MenuAudioSource [3].Play ();
		SoundClickTone();
		// Clears every key, then writes back only the dwell and volume. The clamp stores 0 volume
		// as 0.01, so Start keeps it silent rather than resetting it to 0.5.
		PlayerPrefs.DeleteAll ();

		PlayerPrefs.SetFloat ("GazeTimer", GazeTimer);
		PlayerPrefs.SetFloat ("AmbientVol", Mathf.Clamp(AmbientVol, 0.01f, 1f));


	}
	
	public void OptionsGazeUpButtonPointerEnter() {
		MenuAudioSource [4].Play ();
		gazedAt = true;
		// Step buttons start after 0.5 s, not GazeTimer.
		Invoke ("OptionsGazeUpButtonClick", 0.5f);
		OptionsGazeUpButton.GetComponent<Image> ().overrideSprite = MenuButtonImage [4];
	}
	
	public void OptionsGazeUpButtonPointerExit() {
		gazedAt = false;
		CancelInvoke ("OptionsGazeUpButtonClick");
		OptionsGazeUpButton.GetComponent<Image> ().overrideSprite = null;
	}
	
	void OptionsGazeUpButtonClick() {
		// The bound is checked before adding, so 2.8 goes to 3.0 and the next repeat plays the
		// limit sound; 2.9 would reach 3.1. Rounding to tenths removes float drift from the
		// repeated 0.2 steps.
		if (GazeTimer < 3.0f) {
			SoundClickTone ();			
			GazeTimer += 0.2f;
			GazeTimer = Mathf.RoundToInt (GazeTimer *10) / 10.0f;
			GazeTimerText.text = GazeTimer.ToString () + "s";
			Invoke ("OptionsGazeUpButtonClick", 0.5f);
			PlayerPrefs.SetFloat ("GazeTimer", GazeTimer);
		}
		else { MenuAudioSource[5].Play();}
	}
	
	public void OptionsGazeDownButtonPointerEnter() {
		MenuAudioSource [4].Play ();
		gazedAt = true;
		Invoke ("OptionsGazeDownButtonClick", 0.5f);
		OptionsGazeDownButton.GetComponent<Image> ().overrideSprite = MenuButtonImage [4];
	}
	
	public void OptionsGazeDownButtonPointerExit() {
		gazedAt = false;
		CancelInvoke ("OptionsGazeDownButtonClick");
		OptionsGazeDownButton.GetComponent<Image> ().overrideSprite = null;
	}
	
	void OptionsGazeDownButtonClick() {
		// From 0.8 the steps go 0.6 and then stop. From 0.7 one step reaches 0.5.
		if (GazeTimer > 0.6f) {
			SoundClickTone ();
			GazeTimer -= 0.2f;
			GazeTimer = Mathf.RoundToInt (GazeTimer *10) / 10.0f;
			GazeTimerText.text = GazeTimer.ToString () + "s";
			Invoke ("OptionsGazeDownButtonClick", 0.5f);
			PlayerPrefs.SetFloat ("GazeTimer", GazeTimer);
		}
		else { MenuAudioSource[5].Play();}
	}

	public void OptionsVolUpButtonPointerEnter() {
		MenuAudioSource [4].Play ();
		gazedAt = true;
		Invoke ("OptionsVolUpButtonClick", GazeTimer);
		OptionsVolUpButton.GetComponent<Image> ().overrideSprite = MenuButtonImage [4];
	}
	
	public void OptionsVolUpButtonPointerExit() {
		gazedAt = false;
		CancelInvoke ("OptionsVolUpButtonClick");
		OptionsVolUpButton.GetComponent<Image> ().overrideSprite = null;
	}
	
	void OptionsVolUpButtonClick() {
		if (AmbientVol <= 0.95f) {

		// Starting from the 0.01 marker gives 0.05 rather than 0.06.
		if (AmbientVol == 0.01f){AmbientVol = 0.00f;}
			
			
			AmbientVol += 0.05f;
		// Rounds to hundredths so repeated 0.05 steps stay exact, for example 0.95 to 1.00.
		AmbientVol = Mathf.RoundToInt (AmbientVol *100) / 100.0f;
		VolumeText.text = Mathf.RoundToInt(AmbientVol*100).ToString()+"%";
			Invoke ("OptionsVolUpButtonClick", 0.5f);
		PlayerPrefs.SetFloat ("AmbientVol", AmbientVol);
		SoundClickTone();
		AmbientSound.volume = AmbientVol;
		}
		else { MenuAudioSource[5].Play();}
	}
	
	public void OptionsVolDownButtonPointerEnter() {
		MenuAudioSource [4].Play ();
		gazedAt = true;
		Invoke ("OptionsVolDownButtonClick", GazeTimer);
		OptionsVolDownButton.GetComponent<Image> ().overrideSprite = MenuButtonImage [4];
	}
	
	public void OptionsVolDownButtonPointerExit() {
		gazedAt = false;
		CancelInvoke ("OptionsVolDownButtonClick");
		OptionsVolDownButton.GetComponent<Image> ().overrideSprite = null;
	}
	
	void OptionsVolDownButtonClick() {
		if (AmbientVol >= 0.05f) {
			
		
			AmbientVol -= 0.05f;
		AmbientVol = Mathf.RoundToInt (AmbientVol *100) / 100.0f;
		VolumeText.text = Mathf.RoundToInt(AmbientVol*100).ToString()+"%";
			Invoke ("OptionsVolDownButtonClick", 0.5f);


		// The label already reads "0%", but the stored value and the live volume become 0.01. The
		// next press then hits the limit because 0.01 < 0.05.
		if (AmbientVol == 0.00f){AmbientVol = 0.01f;}
		PlayerPrefs.SetFloat ("AmbientVol", AmbientVol);
		SoundClickTone();
		AmbientSound.volume = AmbientVol;
		}
		else { MenuAudioSource[5].Play();}
	}

	
	/// <summary>
	/// Runs 1 s after a menu transition and cancels the button actions still queued.
	/// </summary>
	void CancelInvoke1 () {
		CancelInvoke ("OptionsButtonClick");
		CancelInvoke ("OptionsBackButtonClick");
		CancelInvoke ("PlayButtonClick");
		CancelInvoke ("PlayButtonClick1");
		CancelInvoke ("OptionsResetButtonClick");
	}
	
	/// <summary>
	/// Shared click tone for every action that fires.
	/// </summary>
	void SoundClickTone() {
		MenuAudioSource [0].Play ();
	}
	
	
}
