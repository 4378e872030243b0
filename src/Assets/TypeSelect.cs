/*
 * Keeps one of three game-type buttons (single player, multiplayer, MyZone) highlighted and pushes
 * the choice into PlayerSelect and _gameselectController. The three check flags mirror which
 * button shows activeSprite. Each handler dims the previously active button, highlights its own,
 * then reconfigures the seats and starts the matching animation. Start selects single-player at
 * the beginning.
 */
using UnityEngine;
using UnityEngine.UI;

public class TypeSelect : MonoBehaviour {

	GameObject TypeSelectObject;

	public Sprite activeSprite; 
	public Sprite inactiveSprite;

	public _gameselectController gameselectController;
	public PlayerSelect playerSelect;
	public CustomRoom customRoom;

	/// <summary>
	/// The handlers expect at most one of these flags to be true and use them to choose which
	/// button to dim.
	/// </summary>
	bool checkSinglePlayer, checkMultiplayer, checkMyZone;

	void Start () {
		
		if (checkMyZone == true) {
			TypeSelectObject = GameObject.Find("Multiplayer_btn");
			TypeSelectObject.GetComponent<Image>().sprite = inactiveSprite;
			checkMultiplayer = false;
		}

		else if (checkMyZone == true) {
			TypeSelectObject = GameObject.Find("MyZone_btn");
			TypeSelectObject.GetComponent<Image>().sprite = inactiveSprite;
			checkMyZone = false;
		}

		TypeSelectObject = GameObject.Find("SinglePlayer_btn");
		TypeSelectObject.GetComponent<Image>().sprite = activeSprite;
		checkSinglePlayer = true;

		playerSelect.SetAllAi();
		playerSelect.TypeStatus = "SinglePlayer";
		gameselectController.gameType = "SinglePlayer";
	}

	/// <summary>
	/// Does nothing if single-player is already selected, so repeated clicks do not restart the
	/// animations. Seats are filled with AI before the start-button animation is replayed.
	/// </summary>
	public void SinglePlayer() {
		if (checkSinglePlayer == false) {
			
			if(checkMultiplayer == true) {
				TypeSelectObject = GameObject.Find("Multiplayer_btn");
				TypeSelectObject.GetComponent<Image>().sprite = inactiveSprite;
				checkMultiplayer = false;
			}

			else if(checkMyZone == true) {
				TypeSelectObject = GameObject.Find("MyZone_btn");
				TypeSelectObject.GetComponent<Image>().sprite = inactiveSprite;
				checkMyZone = false;
			}
			
			TypeSelectObject = GameObject.Find("SinglePlayer_btn");
			TypeSelectObject.GetComponent<Image>().sprite = activeSprite;
			checkSinglePlayer = true;

			playerSelect.SetAllAi();
			playerSelect.TypeStatus = "SinglePlayer";
			gameselectController.gameType = "SinglePlayer";

			gameselectController.StartButtonAnimation ();
		}
	}

	/// <summary>
	/// The else branch takes MyZone as the active type, because once single-player and multiplayer
	/// are both false only MyZone remains.
	/// </summary>
	public void Multiplayer() {

		if (checkMultiplayer == false) {

			if(checkSinglePlayer == true) {
				TypeSelectObject = GameObject.Find("SinglePlayer_btn");
				TypeSelectObject.GetComponent<Image>().sprite = inactiveSprite;
				checkSinglePlayer = false;
			}
			
			else {
				TypeSelectObject = GameObject.Find("MyZone_btn");
				TypeSelectObject.GetComponent<Image>().sprite = inactiveSprite;
				checkMyZone = false;
			}

			TypeSelectObject = GameObject.Find("Multiplayer_btn");
			TypeSelectObject.GetComponent<Image>().sprite = activeSprite;
			checkMultiplayer = true;
			
			// Seats are emptied so players can be added. The static PostLogin.loggedInCheck then
			// chooses between the multiplayer animation and the multiplayer-login animation.
			playerSelect.EnabelAll();
			playerSelect.TypeStatus = "Multiplayer";
			gameselectController.gameType = "Multiplayer";

			if (PostLogin.loggedInCheck == true) {
				gameselectController.MultiplayerAnimationOn();
			}

			else {
				gameselectController.MultiplayerLoginAnimationOn();
			}
		}
	}

	/// <summary>
	/// As in Multiplayer, the else branch dims the multiplayer button as the only other possible
	/// active type. SetAllPlayer then leaves every seat waiting for a human.
	/// </summary>
	public void MyZone() {

		if (checkMyZone == false) {
			if(checkSinglePlayer == true) {
				TypeSelectObject = GameObject.Find("SinglePlayer_btn");
				TypeSelectObject.GetComponent<Image>().sprite = inactiveSprite;
				checkSinglePlayer = false;
			}
			
			else {
				TypeSelectObject = GameObject.Find("Multiplayer_btn");
				TypeSelectObject.GetComponent<Image>().sprite = inactiveSprite;
				checkMultiplayer = false;
			}

			TypeSelectObject = GameObject.Find("MyZone_btn");
			TypeSelectObject.GetComponent<Image>().sprite = activeSprite;
			checkMyZone = true;

			playerSelect.TypeStatus = "MyZone";
			gameselectController.gameType = "MyZone";

			playerSelect.SetAllPlayer();
			gameselectController.MyZoneAnimationOn();
		}
	}
}
