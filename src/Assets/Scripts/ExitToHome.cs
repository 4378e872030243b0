/*
 * Handles leaving a game for the home scene. Escape or a button calls HomeClicked, which raises
 * the single- or multiplayer confirm animation depending on the static play type. The matching Yes
 * method then ends the session, resets the level counter to 1 and loads scene 1.
 */
using UnityEngine;

public class ExitToHome : MonoBehaviour 
{
	protected Animator ExitAnimator;
	public _playerInfo playerInfo;
	public SinglePlayer singlePlayer;
	public Multiplayer multiplayer;

	void Start ()
	{
		ExitAnimator = GetComponent<Animator> ();
	}

	void Update ()
	{
		// GetKey stays true while the key is held, so this runs every frame; setting the same
		// animator bool again has no further effect.
		if (Input.GetKey (KeyCode.Escape)) {
			HomeClicked ();
		}
	}

	public void ExitToHomeSingleAnimationOn ()
	{
		ExitAnimator.SetBool ("ExitToHomeSingle", true);
	}

	public void ExitToHomeSingleAnimationOff ()
	{
		ExitAnimator.SetBool ("ExitToHomeSingle", false);
	}

	public void ExitToHomeMultiAnimationOn ()
	{
		ExitAnimator.SetBool ("ExitToHomeMulti", true);
	}

	public void ExitToHomeMultiAnimationOff ()
	{
		ExitAnimator.SetBool ("ExitToHomeMulti", false);
	}

	public void ExitToHomeSingleYes ()
	{
		singlePlayer.HomeButtonYes ();
		ExitToHomeSingleAnimationOff ();
		_masterScript.currentLevel = 1;
		Application.LoadLevel (1);
	}

	public void ExitToHomeMultiYes ()
	{
		// check out practice cost
		int currentCost = int.Parse(playerInfo.GetPlayerCoin());

		// Leaving a multiplayer game costs 100 coins, floored at zero: 250 becomes 150, and 60
		// becomes 0.
		if (currentCost >= 100)
			currentCost = currentCost - 100;
		else
			currentCost = 0;
		// Save it
		playerInfo.SetNewPlayerCoin (currentCost.ToString ());

		playerInfo.ReleaseGroup ();

		multiplayer.HomeButtonYes ();
		ExitToHomeMultiAnimationOff ();
		_masterScript.currentLevel = 1;
		Application.LoadLevel (1);
	}

	public void HomeClicked ()
	{
		if (_ingameController.playType == "Multiplayer") {
			ExitToHomeMultiAnimationOn ();
		} else {
			ExitToHomeSingleAnimationOn ();
		}
	}
}
