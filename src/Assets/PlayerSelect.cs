/*
 * Drives the three seats of the game-select screen (right opponent, left opponent and ally)
 * through one of three display states, and forwards seat clicks to the shared
 * _gameselectController. TypeSelect writes TypeStatus and calls one of the reset methods when the
 * game type changes. The seat click methods then read TypeStatus to decide whether a click plays
 * an animation. Each reset method writes one value into player1, player2 and player3 and restyles
 * every seat's label, status image and button.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerSelect : MonoBehaviour {

	/// <summary>
	/// Scratch reference reused by every lookup below; it holds only the last object found and
	/// carries nothing between calls.
	/// </summary>
	GameObject PlayerSelectObject;

	/// <summary>
	/// Status colours: red marks an empty seat, green a seat locked to AI and yellow a seat waiting
	/// for a human.
	/// </summary>
	public Sprite redSprite; 
	public Sprite greenSprite;
	public Sprite yellowSprite;
	
	public _gameselectController gameselectController;

	public string player1, player2, player3;
	/// <summary>
	/// TypeSelect sets this to "SinglePlayer", "Multiplayer" or "MyZone"; only the "SinglePlayer"
	/// value changes behaviour here.
	/// </summary>
	public string TypeStatus;

	/// <summary>
	/// In single-player mode a seat click is ignored, since SetAllAi has locked every seat. Any
	/// other TypeStatus, including null, plays the animation.
	/// </summary>
	public void AllySelect() {
		if(!string.Equals(TypeStatus, "SinglePlayer")) {
			gameselectController.AllyAddAnimation();
		}
	}

	public void OpponentLeftSelect() {
		if(!string.Equals(TypeStatus, "SinglePlayer")) {
			gameselectController.OpponentLeftAnimation();
		}
	}

	public void OpponentRightSelect() {
		if(!string.Equals(TypeStatus, "SinglePlayer")) {
			gameselectController.OpponentRightAnimation();
		}
	}

	/// <summary>
	/// Resets every seat to empty: blank names, "NotAdded" text, a red image and a clickable
	/// button. Each GameObject.Find needs the named object active in the scene; otherwise it
	/// returns null and the following GetComponent throws.
	/// </summary>
	public  void EnabelAll() {

		player1 = player2 = player3 = "";

		PlayerSelectObject = GameObject.Find("PSOponentRightStatus_txt");
		PlayerSelectObject.GetComponent<Text>().text = "NotAdded";
		PlayerSelectObject = GameObject.Find("PSOponentRightStatus_img");
		PlayerSelectObject.GetComponent<Image>().sprite = redSprite;
		PlayerSelectObject = GameObject.Find("PSOponentRight_btn");
		PlayerSelectObject.GetComponent<Button>().interactable = true;

		PlayerSelectObject = GameObject.Find("PSOponentLeftStatus_txt");
		PlayerSelectObject.GetComponent<Text>().text = "NotAdded";
		PlayerSelectObject = GameObject.Find("PSOponentLeftStatus_img");
		PlayerSelectObject.GetComponent<Image>().sprite = redSprite;
		PlayerSelectObject = GameObject.Find("PSOponentLeft_btn");
		PlayerSelectObject.GetComponent<Button>().interactable = true;

		PlayerSelectObject = GameObject.Find("PSAllyStatus_txt");
		PlayerSelectObject.GetComponent<Text>().text = "NotAdded";
		PlayerSelectObject = GameObject.Find("PSAllyStatus_img");
		PlayerSelectObject.GetComponent<Image>().sprite = redSprite;
		PlayerSelectObject = GameObject.Find("PSAlly_btn");
		PlayerSelectObject.GetComponent<Button>().interactable = true;
	}

	/// <summary>
	/// Fills every seat with AI: names become "Ai", the text "Locked" and the image green. The
	/// buttons are made non-interactable so seats cannot be changed.
	/// </summary>
	public  void SetAllAi() {

		player1 = player2 = player3 = "Ai";

		PlayerSelectObject = GameObject.Find("PSOponentRightStatus_txt");
		PlayerSelectObject.GetComponent<Text>().text = "Locked";
		PlayerSelectObject = GameObject.Find("PSOponentRightStatus_img");
		PlayerSelectObject.GetComponent<Image>().sprite = greenSprite;
		PlayerSelectObject = GameObject.Find("PSOponentRight_btn");
		PlayerSelectObject.GetComponent<Button>().interactable = false;

		PlayerSelectObject = GameObject.Find("PSOponentLeftStatus_txt");
		PlayerSelectObject.GetComponent<Text>().text = "Locked";
		PlayerSelectObject = GameObject.Find("PSOponentLeftStatus_img");
		PlayerSelectObject.GetComponent<Image>().sprite = greenSprite ;
		PlayerSelectObject = GameObject.Find("PSOponentLeft_btn");
		PlayerSelectObject.GetComponent<Button>().interactable = false;

		PlayerSelectObject = GameObject.Find("PSAllyStatus_txt");
		PlayerSelectObject.GetComponent<Text>().text = "Locked";
		PlayerSelectObject = GameObject.Find("PSAllyStatus_img");
		PlayerSelectObject.GetComponent<Image>().sprite = greenSprite;
		PlayerSelectObject = GameObject.Find("PSAlly_btn");
		PlayerSelectObject.GetComponent<Button>().interactable = false;
	}
	
	/// <summary>
	/// Marks every seat as waiting for a human: names become "Player", the text "Waiting" and the
	/// image yellow. The buttons stay clickable.
	/// </summary>
	public void SetAllPlayer() {

		player1 = player2 = player3 = "Player";

		PlayerSelectObject = GameObject.Find("PSOponentRightStatus_txt");
		PlayerSelectObject.GetComponent<Text>().text = "Waiting";
		PlayerSelectObject = GameObject.Find("PSOponentRightStatus_img");
		PlayerSelectObject.GetComponent<Image>().sprite = yellowSprite;
		PlayerSelectObject = GameObject.Find("PSOponentRight_btn");
		PlayerSelectObject.GetComponent<Button>().interactable = true;

		PlayerSelectObject = GameObject.Find("PSOponentLeftStatus_txt");
		PlayerSelectObject.GetComponent<Text>().text = "Waiting";
		PlayerSelectObject = GameObject.Find("PSOponentLeftStatus_img");
		PlayerSelectObject.GetComponent<Image>().sprite = yellowSprite;
		PlayerSelectObject = GameObject.Find("PSOponentLeft_btn");
		PlayerSelectObject.GetComponent<Button>().interactable = true;

		PlayerSelectObject = GameObject.Find("PSAllyStatus_txt");
		PlayerSelectObject.GetComponent<Text>().text = "Waiting";
		PlayerSelectObject = GameObject.Find("PSAllyStatus_img");
		PlayerSelectObject.GetComponent<Image>().sprite = yellowSprite;
		PlayerSelectObject = GameObject.Find("PSAlly_btn");
		PlayerSelectObject.GetComponent<Button>().interactable = true;
	}
}
