/*
 * Runs the game-select screen's Animator and the scene changes out of it. Other components call
 * the paired On/Off and Start/Stop methods, which toggle Animator bool parameters; most On methods
 * first clear competing flags. gameType, written by TypeSelect, decides whether StartButton
 * launches a game. On start the script shows an interstitial ad only while _AdMob.firstLoginShow
 * is false, applies the Menu.Music setting and begins the start-button animation.
 */
using UnityEngine;

public class _gameselectController : MonoBehaviour {

	Animator GameSelectAnimator;
	GameObject PregameGameObject;
	public string gameType; 
	public AudioController audioController;
	
	bool loginCheck;

	/// <summary>
	/// Static, so its value survives the Application.LoadLevel call in StartButton.
	/// </summary>
	public static bool ChangeSpriteNow = false;

	void Start () {
		
		// Setting the flag after the request keeps later loads of this scene from showing the ad
		// again.
		if (_AdMob.firstLoginShow == false) {
			CallForAdd ();
			_AdMob.firstLoginShow = true;
		}
		
		if (Menu.Music == false) {
			audioController.MuteAudio ();
		}
		
		else {
			audioController.ResumeAudio();
		}

		// Every animation method uses GameSelectAnimator, so it must be fetched here before any of
		// them is called.
		GameSelectAnimator = GetComponent<Animator> ();
		GameSelectAnimator.SetBool ("StartButton", true);
	}

	void  Update () {
		
	}

	public void  CallForAdd () {
		_AdMob.instance.RequestInterstitial();
		_AdMob.instance.ShowInterstitial();
	}

	public void BackToLogin() {
		_masterScript.currentLevel = 0;
		loginCheck = false;
		Application.LoadLevel (0);
	}

	public void StartButtonAnimation() {
		MultiplayerAnimationOff ();
		MultiplayerLoginAnimationOff ();
		MyZoneAnimationOff ();
		GameSelectAnimator.SetBool ("StartButton", true);
	}

	public void StopStartButtonAnimation() {
		GameSelectAnimator.SetBool ("StartButton", false);
	}

	/// <summary>
	/// Only the first true flag, checked in the order StartButton, OpponentRight, OpponentLeft, is
	/// cleared before AllyAdd is set. For example, with StartButton and OpponentLeft both true,
	/// OpponentLeft stays true.
	/// </summary>
	public void AllyAddAnimation() {

		if (GameSelectAnimator.GetBool ("StartButton") == true) {
			GameSelectAnimator.SetBool ("StartButton", false);
		}

		else if (GameSelectAnimator.GetBool ("OpponentRight") == true) {
			GameSelectAnimator.SetBool ("OpponentRight", false);
		}

		else if (GameSelectAnimator.GetBool ("OpponentLeft") == true) {
			GameSelectAnimator.SetBool ("OpponentLeft", false);
		}

		GameSelectAnimator.SetBool ("AllyAdd", true);
	}

	public void StopAllyAddAnimation() {
		GameSelectAnimator.SetBool ("AllyAdd", false);
	}

	/// <summary>
	/// Uses the same else-if clearing as AllyAddAnimation, in the order StartButton, AllyAdd,
	/// OpponentLeft.
	/// </summary>
	public void OpponentRightAnimation() {

		if (GameSelectAnimator.GetBool ("StartButton") == true) {
			GameSelectAnimator.SetBool ("StartButton", false);
		}

		else if (GameSelectAnimator.GetBool ("AllyAdd") == true) {
			GameSelectAnimator.SetBool ("AllyAdd", false);
		}
		
		else if (GameSelectAnimator.GetBool ("OpponentLeft") == true) {
			GameSelectAnimator.SetBool ("OpponentLeft", false);
		}


		GameSelectAnimator.SetBool ("OpponentRight", true);
	}
	
	public void StopOpponentRightAnimation() {
		GameSelectAnimator.SetBool ("OpponentRight", false);
	}
	
	public void OpponentLeftAnimation() {

		if (GameSelectAnimator.GetBool ("StartButton") == true) {
			GameSelectAnimator.SetBool ("StartButton", false);
		}

		else if (GameSelectAnimator.GetBool ("AllyAdd") == true) {
			GameSelectAnimator.SetBool ("AllyAdd", false);
		}
		
		else if (GameSelectAnimator.GetBool ("OpponentRight") == true) {
			GameSelectAnimator.SetBool ("OpponentRight", false);
		}


		GameSelectAnimator.SetBool ("OpponentLeft", true);
	}
	
	public void StopOpponentLeftAnimation() {
		GameSelectAnimator.SetBool ("OpponentLeft", false);
	}

	public void MyZoneAnimationOn() {
		StopStartButtonAnimation ();
		MultiplayerAnimationOff ();
		GameSelectAnimator.SetBool ("MyZone", true);
	}

	public void MyZoneAnimationOff() {
		GameSelectAnimator.SetBool ("MyZone", false);
	}

	public void MultiplayerAnimationOn() {
		StopStartButtonAnimation ();
		MyZoneAnimationOff ();
		GameSelectAnimator.SetBool ("Multiplayer", true);
	}

	public void MultiplayerAnimationOff() {
		GameSelectAnimator.SetBool ("Multiplayer", false);
	}

	public void MultiplayerLoginAnimationOn() {
		StopStartButtonAnimation ();
		MyZoneAnimationOff ();
		GameSelectAnimator.SetBool ("MultiplayerLogin", true);
	}

	public void MultiplayerLoginAnimationOff() {
		GameSelectAnimator.SetBool ("MultiplayerLogin", false);
	}
	
	public void FromLoginScene () {
		PregameGameObject = GameObject.Find("Multiplayer_btn");
		PregameGameObject.GetComponent<UnityEngine.UI.Button>().interactable = false;
		PregameGameObject = GameObject.Find("MyZone_btn");
		PregameGameObject.GetComponent<UnityEngine.UI.Button>().interactable = false;
	}

	/// <summary>
	/// Acts only when gameType is "SinglePlayer"; for any other type the click does nothing. It
	/// stores default seat labels in PlayerPrefs, sets the in-game controller's statics, records
	/// level 2 and loads scene index 2.
	/// </summary>
	public void StartButton() {

		if (string.Equals(gameType, "SinglePlayer")) {

			PlayerPrefs.SetString ("Ally", "Ally");
			PlayerPrefs.SetString ("OpponentLeft", "O. Left");
			PlayerPrefs.SetString ("OpponentRight", "O. Right");

			_ingameController.levelOrganization = true;
			_ingameController.playType = gameType;

			_masterScript.currentLevel = 2;

			loginCheck = false;
			ChangeSpriteNow = true;
			
			Application.LoadLevel (2);
		}
	}
}
