/*
 * Drives the in-game menu. It toggles the menu and settings panels through _menuController,
 * switches the music button sprite and the audio, and loads other scenes by build index; Home
 * calls adMob.AdDestroy before loading. Music is static and is read from PlayerPrefs in Awake, so
 * Start can pick the matching sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu : MonoBehaviour
{
	protected Animator MenuAnimator;
	private GameObject menuGameobject;

	// AdMob script
	public _AdMob adMob;
	// Menu controller
	public _menuController menuController;
	// For Sound
	public AudioController audioController;

	// Sprites
	public static bool Music;
	public Sprite MusicOn;
	public Sprite MusicOff;

	/// <summary>
	/// These flags mirror the animator bools the controller sets, so each call flips between show
	/// and hide.
	/// </summary>
	private bool checkMenu = false;
	private bool checkSettings = false;

	void Awake ()
	{
		// The saved setting (1 off, 0 on, as AudioController keeps it)
		Music = PlayerPrefs.GetInt ("Music", 1) == 0;
	}

	void Start ()
	{
		if (!Music) {
			menuGameobject = GameObject.Find ("Music_btn");
			menuGameobject.GetComponent<Image> ().sprite = MusicOff;
		} else {
			menuGameobject = GameObject.Find ("Music_btn");
			menuGameobject.GetComponent<Image> ().sprite = MusicOn;
		}
	}

	public void ShowHideMenu ()
	{
		if (checkMenu == false) {
			menuController.ShowMenuAnimation ();
			checkMenu = true;
		} else {
			menuController.HideMenuAnimation ();
			checkMenu = false;
		}
	}

	// For Setting
	public void ShowHideSettigns ()
	{
		if (checkSettings == false) {
			menuController.ShowSettingsAnimation ();
			checkSettings = true;
		} else {
			menuController.HideSettingsAnimation ();
			checkSettings = false;
		}
	}

	// Checkbox button for Setting
	public void MusicButton ()
	{
		// Flips the state: the sprite and the audio call follow the new value, not the old one.
		if (Music == false) {
			menuGameobject = GameObject.Find ("Music_btn");
			menuGameobject.GetComponent<Image> ().sprite = MusicOn;
			// Resume Audio
			audioController.ResumeAudio ();
			// Audio On
			Music = true;
		} else {
			menuGameobject = GameObject.Find ("Music_btn");
			menuGameobject.GetComponent<Image> ().sprite = MusicOff;
			// Mute Audio
			audioController.MuteAudio ();
			// Audio Off
			Music = false;
		}
	}

	public void ShowInterface ()
	{
		Application.LoadLevel (3);
		ShowHideMenu ();
	}

	public void ShowProfile ()
	{
		Application.LoadLevel (4);
		ShowHideMenu ();
	}

	public void ShowAboutUs ()
	{
		Application.LoadLevel (5);
		ShowHideMenu ();
	}

	public void ShowHelp ()
	{
		Application.LoadLevel (6);
		ShowHideMenu ();
	}

	public void SignOutPreGame ()
	{
		PlayerPrefs.SetString ("PlayerAPIKey", "0");
		PostLogin.loggedInCheck = false;
		Application.LoadLevel (0);
	}

	public void Home ()
	{
		// for removing admob
		adMob.AdDestroy ();
		Application.LoadLevel (1);
	}
}
