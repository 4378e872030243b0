/*
 * Shows the result of a Facebook log-in. Update polls the static login state each frame. On
 * success it fills the player picture, name and coin labels and stores them in the player info; on
 * failure it plays the error animation. The play button loads scene 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class FBLogin : MonoBehaviour
{
	private Animator FBLoginAnimator;
	public _playerInfo playerInfo;
	public GameObject fbLoginGameobject;
	// For sound
	public AudioController audioController;

	void Start ()
	{
		FBLoginAnimator = GetComponent<Animator> ();
		// Only a log-in started here counts: a state left by another scene (the lobby's share) does not
		_FBStateManager.loginState = null;
	}

	void Update ()
	{
		// The state is cleared before it is handled, so each result runs only once; any other
		// value is left alone and checked again next frame.
		if (_FBStateManager.loginState == "ok") {
			_FBStateManager.loginState = null;
			OnFBLogin ();
		} else if (_FBStateManager.loginState == "Login Failed..") {
			_FBStateManager.loginState = null;
			OnFBError ();
		}
	}

	public void FBPostLoginAnimationOn ()
	{
		FBLoginAnimator.SetBool ("FBPostLogin", true);
	}

	public void FBPostLoginAnimationOff ()
	{
		FBLoginAnimator.SetBool ("FBPostLogin", false);
	}

	public void FBLoginErrorAnimationOn ()
	{
		FBLoginAnimator.SetBool ("FBLoginError", true);
	}

	public void FBLoginErrorAnimationOff ()
	{
		FBLoginAnimator.SetBool ("FBLoginError", false);
	}

	public void OnFBLogin ()
	{
		// Each named object must exist in the scene, since Find returns null otherwise and the
		// next line would throw.
		fbLoginGameobject = GameObject.Find ("PLPlayer_img");
		fbLoginGameobject.GetComponent<Image> ().sprite = _FBStateManager.myPic;
		playerInfo.SetPlayerImage (_FBStateManager.myPic);
		fbLoginGameobject = GameObject.Find ("PLPlayerName_txt");
		fbLoginGameobject.GetComponent<Text> ().text = _FBStateManager.firstName + " " + _FBStateManager.lastName;
		playerInfo.SetPlayerName (_FBStateManager.firstName + " " + _FBStateManager.lastName);
		fbLoginGameobject = GameObject.Find ("PLCoin_ver");
		if (!PostLogin.loggedInCheck) // a signed-in player keeps the balance the server gave
			playerInfo.SetPlayerCoin ("160");
		// The label is filled after the reset above, so a player who is not logged in sees 160.
		fbLoginGameobject.GetComponent<Text> ().text = playerInfo.GetPlayerCoin ();

		// Animation
		FBPostLoginAnimationOn ();
	}

	public void OnFBError ()
	{
		FBLoginErrorAnimationOn ();
	}

	public void PlayButtonClicked ()
	{
		audioController.PlayClickSound ();
		_masterScript.currentLevel = 1;
		Application.LoadLevel (1);
	}
}
