/*
 * Runs a four-seat card game match offline. Seat 0 is the local player, seats 1 and 3 are the
 * opponents and seat 2 is the ally, and BidManager and PlayManager choose the AI moves. A round
 * goes Shuffle, GiveFirstFourCards, Bid, the PlayerNCall and PlayerNCallAnim chain, EndCallSystem,
 * an optional double, GiveLastFourCards and StartGamePlay. After that, SequenceManager,
 * ChangeSprite and Manage play each trick until EndSet, StartNextRound loops back to Shuffle, and
 * SingleHand starts a three-seat variant. State is shared through fields here, statics of
 * PlayersCardDeck, PlayManager and BidManager, and match points in PlayerPrefs. Cards are values
 * 1..32 with group (card-1)/8, and 33 marks an empty hand slot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Controls the single player match: shuffling, dealing the first four cards,
/// the bidding/call phase, declaring the trump, and playing the 8 hands.
/// </summary>
public class SinglePlayer : MonoBehaviour {

	/// <summary>
	/// Scratch reference reused by every GameObject.Find in this class. Each use overwrites it, so
	/// its value only means something right after the Find that set it.
	/// </summary>
	private GameObject singlePlayerGameobject;
	public AudioController audioController;
	/// <summary>
	/// Scene view controller. Every show or hide, animation and table sprite change goes through
	/// it, while this class keeps the game state.
	/// </summary>
	public _multiplayerController singlePlayerController;
	public Shuffling shuffling;
	public PlayerTurn playerTurn;
	public GiveCard giveCard;
	public PlayersCardDeck playersCardDeck;
	public BidManager bidManager;
	public PlayManager playManager;
	public History history;

	// Variables related to the call phase
	public int currentCall = 16;
	/// <summary>
	/// Seat that acted just before the current one in the call phase. 5 is the reset value and
	/// matches none of the seat tests, so routing falls to each anim coroutine's final else branch;
	/// for example, after seat 0 holds, Player1Call is next. -1 marks that the first caller passed
	/// and handed the opening to the next seat.
	/// </summary>
	public int previousCaller = 5; 
	/// <summary>
	/// True while the seat being evaluated holds its bid and false when it passes. The anim
	/// coroutines read it to pick the bid-shown or the pass branch, and set it back to true before
	/// handing over to the next seat after a pass.
	/// </summary>
	public bool currentCaller = true;
	/// <summary>
	/// True until the first bid decision of the call phase; the first seat to act consumes it.
	/// Seats 1 and 3 test their partner rule before it, the other seats test it first.
	/// </summary>
	public bool firstCall = true;

	// Card things
	private int player1Bid;
	private int player1Trump;
	private int player2Bid;
	private int player2Trump;
	private int player3Bid;
	private int player3Trump;

	/// Variables related to Playing
	public int callOwner;
	/// <summary>
	/// Bid of the seat being evaluated. Player1Call, Player2Call and Player3Call load it from
	/// PlayersCardDeck. Player0Call does not assign it and uses whatever value it holds when
	/// called.
	/// </summary>
	public int currentCallerBid;
	/// <summary>
	/// Seat treated as opener. The opener may match currentCall (&gt;=), while every other seat
	/// must exceed it (&gt;). When the opener passes, the role moves to the next seat on the first
	/// call, or to previousCaller afterwards.
	/// </summary>
	public int firstCaller;
	/// <summary>
	/// Set to 4 only when a seat passes while the other three have already passed. EndCallSystem
	/// then resets and shows the all-pass screen instead of awarding the call.
	/// </summary>
	public int allPass = 0;

	/// <summary>
	/// Per-seat pass flags for the current call phase. The anim coroutines skip a seat whose flag
	/// is set, and every EndCallSystem branch clears all four.
	/// </summary>
	public bool player0Pass = false;
	public bool player1Pass = false;
	public bool player2Pass = false;
	public bool player3Pass = false;

	/// <summary>
	/// Counts settled rounds, both normal and single hand. On every second one it is reset to 0 and
	/// CallForAdd runs.
	/// </summary>
	private int roundCounter = 0;

	// Variables for shuffling
	public static bool firstShuffle = true;
	/// <summary>
	/// Set true by SingleHand and cleared by StartNextRound, StartNewSet and HomeButtonYes. Being
	/// static, it outlives this component.
	/// </summary>
	public static bool singlePlayCheck = false;

	/// <summary>
	/// Deck handed to Shuffling before each shuffle: cards 1..32 in order on a first shuffle,
	/// otherwise a copy of PlayManager.tempDeck.
	/// </summary>
	public static int[] cardForShuffle = new int[32];
	/// <summary>
	/// Shuffled order read back from Shuffling and then copied into GiveCard for dealing.
	/// </summary>
	public static int[] cardAfterShuffle = new int[32];

	// Variables for playing
	public static int turnOfPlayer;
	/// <summary>
	/// Number of cards on the table in the current trick, and the playTable row written next. A
	/// trick is complete at 4, or at 3 in single-hand play, and the count then returns to 0.
	/// </summary>
	public static int sequence = 0;
	/// <summary>
	/// Tricks completed this round; reaching 8 ends the round.
	/// </summary>
	public static int endSequence = 0;
	/// <summary>
	/// Card value 1..32 that PlayManager chose for the AI seat in turn. Table sprites take
	/// cardToPlay - 1.
	/// </summary>
	public static int cardToPlay;
	/// <summary>
	/// Card group ((card-1)/8) set by seat 0's plays in a single hand. -1 means none and is the
	/// reset value.
	/// </summary>
	public static int currentPlayType = -1;
	/// <summary>
	/// Local latch so the trump-reveal steps in SequenceManager run once, even though
	/// PlayManager.isTrumpShown stays true for the rest of the round.
	/// </summary>
	public static bool trumpShown = false;
	/// <summary>
	/// Index in row 0 of PlayersCardDeck.playerCard of the card seat 0 just played, derived from
	/// the clicked slot.
	/// </summary>
	public static int playerCardIndex;
	/// <summary>
	/// Result of a single hand. SingleManage sets it false when another seat takes a trick and true
	/// when all 8 tricks are won, and SingleEndSet scores +3 or -3 from it.
	/// </summary>
	public static bool singleWin = true;
	/// <summary>
	/// Set true when a single hand is lost to another seat's trick. SingleManage then stops handing
	/// out turns and calls SingleEndSet.
	/// </summary>
	public static bool singlePlayEnd = false;


	/// <summary>
	/// Runs once when the scene starts. It applies the menu music setting, sets the first global
	/// turn, zeroes both match scores and disables the trump button until seat 0 may reveal trump.
	/// </summary>
	void Start () {

		if(!Menu.Music){
			audioController.MuteAudio ();
		}else{
			audioController.ResumeAudio ();
		}

		playerTurn.MakeGlobalTurn ();

		// Match points live in PlayerPrefs, not in fields, and EndSet and SingleEndSet read,
		// modify and write them back. Clearing them here starts each scene load at 0 to 0.
		PlayerPrefs.SetInt ("OurPoint", 0);
		PlayerPrefs.SetInt ("TheirPoint", 0);

		singlePlayerGameobject = GameObject.Find( "TrumpCard_img" );
		singlePlayerGameobject.GetComponent<Button>().interactable = false;
	}

	/// <summary>
	/// Starts a new deal. It resets the table UI and score labels, builds the deck to shuffle,
	/// shuffles it through Shuffling and hands the result to GiveFirstFourCards, which later leads
	/// to bidding. StartNextRound calls it after clearing round state.
	/// </summary>
	public void Shuffle(){

		/*
		 * Sets all the things for initial shuffling of the single player round
		 */

		audioController.PlayShuffleSound ();
		// The trump button stays disabled through dealing and bidding. Only Manage enables it, and
		// only when seat 0 cannot follow the led group while trump is hidden.
		singlePlayerGameobject = GameObject.Find( "TrumpCard_img" );
		singlePlayerGameobject.GetComponent<Button>().interactable = false;
		// The previous round's cards are hidden before the shuffle animation starts.
		singlePlayerController.HideAllCards ();
		singlePlayerController.CallShuffleAnimation ();

		singlePlayerGameobject = GameObject.Find( "TopCaller_var" );
		singlePlayerGameobject.GetComponent<Text>().text = string.Empty;
		// The on-screen trick totals restart at 0 for the new round.
		singlePlayerGameobject = GameObject.Find( "OuerPoint_ver" );
		singlePlayerGameobject.GetComponent<Text>().text = "0";
		singlePlayerGameobject = GameObject.Find( "TheirPoint_ver" );
		singlePlayerGameobject.GetComponent<Text>().text = "0";

		// The controller gets the stored match points, which carry over between rounds in
		// PlayerPrefs. Only Start and HomeButtonYes set them to 0.
		int ourPoint = PlayerPrefs.GetInt ("OurPoint");
		singlePlayerController.OurPoint (ourPoint);

		int theirPoint = PlayerPrefs.GetInt ("TheirPoint");
		singlePlayerController.TheirPoint (theirPoint);

		singlePlayerController.PlayersAllAnimationOff ();
		singlePlayerController.AllBidValueOff ();


		// First deal of a match, or after an all pass or a single hand, both of which set
		// firstShuffle back to true. It starts from the ordered deck 1..32 and uses FirstShuffle.
		if (firstShuffle) {

			shuffling.ResizeDeckForShuffle ();
			for (int i = 0; i < 32; i++) {

				// Initial Shuffling begins.
				cardForShuffle [i] = i + 1;
				shuffling.setShuffleDeck(i, cardForShuffle[i]);

			}
			// firstShuffle is cleared before FirstShuffle runs, so later Shuffle calls take the
			// tempDeck path until something sets the flag again.
			firstShuffle = false;
			shuffling.FirstShuffle ();

		} else {

			// Later deals start from PlayManager.tempDeck as the deck order. That array is copied
			// before reSetTempDeck is called, and SecondShuffle mixes the copy.
			shuffling.ResizeDeckForShuffle ();
			for (int i = 0; i < 32; i++) {

				cardForShuffle [i] = PlayManager.tempDeck [i];
				shuffling.setShuffleDeck(i, cardForShuffle[i]);

			}
			playManager.reSetTempDeck ();
			shuffling.SecondShuffle ();
		}

		// The shuffled order is read back here; GiveFirstFourCards works from this array, not from
		// Shuffling.
		for (int i = 0; i < 32; i++) {

			cardAfterShuffle [i] = shuffling.getDeck(i);
		}

		GiveFirstFourCards ();

	}

	/// <summary>
	/// Deals four cards per seat from cardAfterShuffle, sorts every hand and shows seat 0's four
	/// cards. After a delay it starts bidding.
	/// </summary>
	private void GiveFirstFourCards(){
		/*
		 * Gives the first four cards to all the players
		 */
		for (int i = 0; i < 32; i++) {
			giveCard.setDeck (i, cardAfterShuffle [i]);
		}
		// giveFirstFourCards runs on the deck copied in by the loop above, so the copy must come
		// first.
		giveCard.giveFirstFourCards ();

		for (int i = 0; i < 4; i++) {
			// Every seat's hand is sorted before the bid evaluation and display that read
			// playerCard.
			playersCardDeck.reArrangeDeck (i);
		}

		// Four cards use the centered slots 3..6, the same layout PlayersCard uses for a four-card
		// hand. Slot 3 shows playerCard[0,0] and slot 6 shows playerCard[0,3]. The -1 turns card
		// value 1..32 into sprite index 0..31.
		for (int i = 3; i < 7; i++){
			singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 3] - 1);
		}

		singlePlayerController.Show4Cards ();
		// Bid runs only after the 3 s wait in GiveCardToBid, so the dealt cards are on screen
		// first.
		StartCoroutine(GiveCardToBid ());

	}

	private IEnumerator GiveCardToBid(){
		yield return new WaitForSeconds(3f);
		Bid ();

	}

	/// <summary>
	/// Computes every seat's bid and trump from its first four cards and sets up the double data.
	/// It then starts the call phase with the seat whose global turn it is.
	/// </summary>
	private void Bid(){
		/*
		 * Checks for bids
		 */
		for (int i = 0; i < 4; i++) {
			// getDeck loads seat i and getBidRange computes maxBid and trump for it. Both are
			// stored per seat before the next seat is evaluated.
			bidManager.getDeck (i);
			bidManager.getBidRange ();
			playersCardDeck.setPlayerBid (i, bidManager.maxBid, bidManager.trump);
		}

		// Double and ReDouble run after all bids are stored. DoubleRedoubleCheck later reads
		// PlayersCardDeck.playerDouble.
		bidManager.Double ();
		bidManager.ReDouble ();

		int ourPoint = PlayerPrefs.GetInt ("OurPoint");
		int theirPoint = PlayerPrefs.GetInt ("TheirPoint");
		// When TheirPoint is 4 or 5 and OurPoint is above -4, both opponent seats' stored bids are
		// replaced by a fixed 22 or 24, overriding the values computed above. For example,
		// TheirPoint 5 and OurPoint 0 sets both to 24.
		if (theirPoint == 4 && ourPoint > -4) {
			PlayersCardDeck.playerBid [1, 0] = 22;
			PlayersCardDeck.playerBid [3, 0] = 22;
		} else if (theirPoint == 5 && ourPoint > -4) {
			PlayersCardDeck.playerBid [1, 0] = 24;
			PlayersCardDeck.playerBid [3, 0] = 24;
		}

		// Seat 0 opens by being shown its bid buttons and waits for a click that ends in
		// Player0Call; seats 1..3 call at once. Every branch sets firstCaller to the opening seat
		// and previousCaller to 5.
		if (playerTurn.getGlobalTurn () == 0) {
			singlePlayerController.ShowBid ();
			firstCaller = 0;
			previousCaller = 5;
		}else if(playerTurn.getGlobalTurn () == 1){
			firstCaller = 1;
			previousCaller = 5;
			Player1Call ();
		}else if(playerTurn.getGlobalTurn () == 2){
			firstCaller = 2;
			previousCaller = 5;
			Player2Call ();
		}else if(playerTurn.getGlobalTurn () == 3){
			firstCaller = 3;
			previousCaller = 5;
			Player3Call ();
		}
	}

	/// <summary>
	/// Evaluates seat 0's bid in currentCallerBid against currentCall, records a hold or a pass,
	/// then continues in Player0CallAnim. As opener (first call, or firstCaller 0) an equal bid
	/// holds; otherwise the bid must be strictly higher. For example, with currentCall 18 a bid of
	/// 18 holds as opener but 19 is needed otherwise. Seat 0 sets currentCall to its own bid, so it
	/// can jump several steps.
	/// </summary>
	public void Player0Call(){
		/*
		 * Calling bid for the player(player0)
		 */
		if (firstCall) {
			firstCall = false;
			// First call: an equal bid holds, for example 16 against the starting 16.
			if (currentCallerBid >= currentCall) {
				callOwner = 0;
				currentCall = currentCallerBid;
				StartCoroutine (Player0CallAnim());
			} else {
				// The opener passing on the first call hands the opening to seat 1, and
				// previousCaller -1 tells the anim to move straight to seat 1.
				currentCaller = false;
				firstCaller = 1;
				previousCaller = -1;
				StartCoroutine (Player0CallAnim());
			}
		}else if (firstCaller == 0) {
			if (currentCallerBid >= currentCall) {
				callOwner = 0;
				currentCall = currentCallerBid;
				StartCoroutine (Player0CallAnim());
			} else {
				currentCaller = false;
				// An opener that passes later hands the opener role to the seat that bid before
				// it.
				firstCaller = previousCaller;
				StartCoroutine (Player0CallAnim());
			}
		}else if (currentCallerBid > currentCall) {
			// A non-opener must beat the current call. The new call is seat 0's chosen bid, not
			// currentCall + 1.
			callOwner = 0;
			currentCall = currentCallerBid;
			StartCoroutine (Player0CallAnim());
		}else {
			currentCaller = false;
			StartCoroutine (Player0CallAnim());
		}

	}

	/// <summary>
	/// Routes the call phase after seat 0 has acted; the 0.01 s wait only defers the work to a
	/// later frame. On a hold, the turn goes back to the seat that last bid, or to seat 1 when none
	/// did, unless all three others have passed. On a pass, seat 0 is marked passed and a seat
	/// still in is chosen; in the remaining cases the phase ends.
	/// </summary>
	private IEnumerator Player0CallAnim(){
		yield return new WaitForSeconds (0.01f);
		if (currentCaller) {
			// The other three have already passed, so seat 0's hold wins the call.
			if (player1Pass && player2Pass && player3Pass) {
				EndCallSystem ();
			} else if (previousCaller == 1) {
				// previousCaller becomes 0 so the seat that gets the turn knows seat 0 bid last.
				previousCaller = 0;
				Player1Call ();
			} else if (previousCaller == 2) {
				previousCaller = 0;
				Player2Call ();
			} else if (previousCaller == 3) {
				previousCaller = 0;
				Player3Call ();
			} else {
				// Any other previousCaller value, such as the reset value 5, continues with seat
				// 1.
				previousCaller = 0;
				Player1Call ();
			}
		} else {
			player0Pass = true;
			if (player1Pass && player2Pass && player3Pass) {
				// allPass 4 tells EndCallSystem that nobody holds a call.
				allPass = 4;
				EndCallSystem();
			} else if (previousCaller == 1 && player2Pass != true) {
				currentCaller = true;
				Player2Call ();
			} else if (previousCaller == 2 && player1Pass != true) {
				currentCaller = true;
				Player1Call ();
			} else if (previousCaller == 2 && player3Pass != true) {
				currentCaller = true;
				Player3Call ();
			} else if (previousCaller == 3 && player1Pass != true) {
				currentCaller = true;
				Player1Call ();
			} else if (previousCaller == -1) {
				currentCaller = true;
				Player1Call ();
			} 
			else {
				EndCallSystem ();
			}
		}
	}
		
	/// <summary>
	/// Decides seat 1's call from its stored bid, shows its thinking animation and continues in
	/// Player1CallAnim. Otherwise it follows the opener and non-opener rules of Player0Call. When
	/// it outbids as a non-opener, currentCall rises by exactly one: 18 becomes 19 even if its own
	/// bid is 24.
	/// </summary>
	public void Player1Call(){
		singlePlayerController.OpponentRightPlaying ();
		currentCallerBid = playersCardDeck.getPlayerBid(1);

		// Seat 1 passes instead of outbidding partner seat 3 when seat 3 bid just before and seat
		// 1's stored bid is not higher. For example, seat 1 at 20 against seat 3 at 22 passes.
		if (previousCaller == 3 && PlayersCardDeck.playerBid [1, 0] <= PlayersCardDeck.playerBid [3, 0]) {
			currentCaller = false;
			StartCoroutine (Player1CallAnim());
		}else if (firstCall) {
			firstCall = false;
			// As first caller or opener, holding leaves currentCall unchanged, so the seat takes
			// the call at the current level.
			if (currentCallerBid >= currentCall) {
				callOwner = 1;
				StartCoroutine (Player1CallAnim());
			} else {
				currentCaller = false;
				// Seat 1 passing as first caller makes seat 2 the opener.
				firstCaller = 2;
				previousCaller = -1;
				StartCoroutine (Player1CallAnim());
			}
		}else if (firstCaller == 1) {
			// Opener role reached after an earlier pass: the same >= rule as on the first call.
			if (currentCallerBid >= currentCall) {
				callOwner = 1;				
				StartCoroutine (Player1CallAnim());
			} else {
				currentCaller = false;
				firstCaller = previousCaller;
				StartCoroutine (Player1CallAnim());
			}
		}else if (currentCallerBid > currentCall) {
			callOwner = 1;
			// The call goes up one step whatever seat 1's own bid is, as long as that bid is
			// higher.
			currentCall++;
			StartCoroutine (Player1CallAnim());
		}else {
			currentCaller = false;
			StartCoroutine (Player1CallAnim());
		}
	}

	/// <summary>
	/// After 1.5 s, shows seat 1's bid or Pass and chooses the next seat. When the turn returns to
	/// seat 0, the bid buttons it may no longer use are disabled before ShowBid.
	/// </summary>
	private IEnumerator Player1CallAnim(){
		yield return new WaitForSeconds (1.5f);
		singlePlayerController.PlayersAllAnimationOff ();
		if (currentCaller) {
			// The value shown is currentCall, the level seat 1 now holds.
			singlePlayerController.OpponentRightBidValue (currentCall.ToString ());
			if (player0Pass && player2Pass && player3Pass) {
				EndCallSystem ();
			} else if (previousCaller == 0) {
				//To disable previously bid buttons
				previousCaller = 1;

				// The disabled range depends on the opener role. If seat 0 is opener it may still
				// match, so buttons 16..currentCall-1 are disabled; otherwise 16..currentCall are.
				// With currentCall 19 that is 16..18 or 16..19.
				if (firstCaller == 0) {
					for (int i = 16; i < currentCall; i++) {
						string btnName = i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (btnName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;
					}
				} else {
					for (int i = 16; i <= currentCall; i++) {
						singlePlayerGameobject = GameObject.Find (i.ToString ());
						string btnName = i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (btnName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;
					}
				}

				singlePlayerController.ShowBid();
			} else if (previousCaller == 2) {
				previousCaller = 1;
				Player2Call ();
			} else if (previousCaller == 3) {
				previousCaller = 1;
				Player3Call ();
			} else {
				// previousCaller 5 or -1 continues with seat 2.
				previousCaller = 1;
				Player2Call ();
			}
		} else {
			singlePlayerController.OpponentRightBidValue ("Pass");
			player1Pass = true;
			if (player0Pass && player2Pass && player3Pass) {
				allPass = 4;
				EndCallSystem ();
			}else if (previousCaller == 0 && player2Pass != true) {
				currentCaller = true;
				Player2Call ();
			}else if (previousCaller == 2 && player3Pass != true) {
				currentCaller = true;
				Player3Call ();
			}else if (previousCaller == 3 && player0Pass != true) {
				// Seat 0 is next after seat 3, so its buttons are trimmed the same way and ShowBid
				// hands control back to the player.
				currentCaller = true;
				//To disable bid buttons
				if (firstCaller == 0) {
					for (int i = 16; i < currentCall; i++) {
						string btnName = i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (btnName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;
					}
				} else {
					for (int i = 16; i <= currentCall; i++) {
						string btnName = i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (btnName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;
					}
				}
				singlePlayerController.ShowBid();
			}else if (previousCaller == 3 && player2Pass != true) {
				currentCaller = true;
				Player2Call ();
			}else if (previousCaller == -1) {
				currentCaller = true;
				Player2Call ();
			} else {
				EndCallSystem ();
			}
		}
	}

	/// <summary>
	/// Decides seat 2's call with the same rules as Player1Call but without a partner check, so it
	/// can outbid seat 0. Outbidding as a non-opener raises currentCall by one.
	/// </summary>
	public void Player2Call(){
		singlePlayerController.AllyPlaying ();
		currentCallerBid = playersCardDeck.getPlayerBid(2);

		if (firstCall) {
			firstCall = false;
			if (currentCallerBid >= currentCall) {
				callOwner = 2;
				//call coroutine
				StartCoroutine (Player2CallAnim());
			} else {
				currentCaller = false;
				// Seat 2 passing as first caller makes seat 3 the opener.
				firstCaller = 3;
				previousCaller = -1;
				// call coroutine
				StartCoroutine (Player2CallAnim());
			}
		}else if (firstCaller == 2) {
			if (currentCallerBid >= currentCall) {
				callOwner = 2;		
				//call coroutine
				StartCoroutine (Player2CallAnim());
			} else {
				currentCaller = false;
				firstCaller = previousCaller;
				//call coroutine
				StartCoroutine (Player2CallAnim());
			}
		}else if (currentCallerBid > currentCall) {
			callOwner = 2;
			currentCall++;
			//call coroutine
			StartCoroutine (Player2CallAnim());
		}else {
			currentCaller = false;
			//call coroutine
			StartCoroutine (Player2CallAnim());
		}
	}

	/// <summary>
	/// After 1.5 s, shows seat 2's bid or Pass and routes to the next seat. Before the turn returns
	/// to seat 0, the bid buttons it may no longer use are disabled.
	/// </summary>
	private IEnumerator Player2CallAnim(){
		yield return new WaitForSeconds (1.5f);
		singlePlayerController.PlayersAllAnimationOff ();
		if (currentCaller) {
			singlePlayerController.AllyBidValue (currentCall.ToString ());
			if (player0Pass && player1Pass && player3Pass) {
				EndCallSystem ();
			} else if (previousCaller == 0) {
				//To disable previously bid buttons
				previousCaller = 2;

				if (firstCaller == 0) {
					for (int i = 16; i < currentCall; i++) {
						string btnName = i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (btnName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;
					}
				} else {
					for (int i = 16; i <= currentCall; i++) {
						string btnName = i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (btnName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;
					}
				}

				singlePlayerController.ShowBid();
			} else if (previousCaller == 1) {
				previousCaller = 2;
				Player1Call ();
			} else if (previousCaller == 3) {
				previousCaller = 2;
				Player3Call ();
			} else {
				// The default, previousCaller 5 or -1, continues with seat 3.
				previousCaller = 2;
				Player3Call ();
			}
		} else {
			singlePlayerController.AllyBidValue ("Pass");
			player2Pass = true;
			if (player0Pass && player1Pass && player3Pass) {
				allPass = 4;
				EndCallSystem ();
			} else if (previousCaller == 0 && player1Pass != true) {
				currentCaller = true;
				Player1Call ();
			} else if (previousCaller == 0 && player3Pass != true) {
				currentCaller = true;
				Player3Call ();
			}else if (previousCaller == 1 && player3Pass != true) {
				currentCaller = true;
				Player3Call ();
			}else if (previousCaller == 3 && player0Pass != true) {
				currentCaller = true;
				//To disable bid buttons
				if (firstCaller == 0) {
					for (int i = 16; i < currentCall; i++) {
						string btnName = i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (btnName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;
					}
				} else {
					for (int i = 16; i <= currentCall; i++) {
						string btnName = i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (btnName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;
					}
				}
				singlePlayerController.ShowBid();
			}else if (previousCaller == -1) {
				currentCaller = true;
				Player3Call ();
			} else {
				EndCallSystem ();
			}
		}
	}

	/// <summary>
	/// Decides seat 3's call; it mirrors Player1Call, with seat 1 as the partner it will not
	/// outbid.
	/// </summary>
	public void Player3Call(){
		singlePlayerController.OpponentLeftPlaying ();
		currentCallerBid = playersCardDeck.getPlayerBid (3);

		// Partner rule: with seat 3 at 20 and seat 1 at 20, seat 3 passes rather than raise its
		// partner.
		if (previousCaller == 1 && PlayersCardDeck.playerBid [3, 0] <= PlayersCardDeck.playerBid [1, 0]) {
			currentCaller = false;
			StartCoroutine (Player3CallAnim());
		} else if (firstCall) {
			firstCall = false;
			if (currentCallerBid >= currentCall) {
				callOwner = 3;
				//call coroutine
				StartCoroutine (Player3CallAnim());
			} else {
				currentCaller = false;
				// Seat 3 passing as first caller moves the opening round on to seat 0.
				firstCaller = 0;
				previousCaller = -1;
				//call coroutine
				StartCoroutine (Player3CallAnim());
			}
		} else if (firstCaller == 3) {
			if (currentCallerBid >= currentCall) {
				callOwner = 3;
				//call coroutine
				StartCoroutine (Player3CallAnim());
			} else {
				currentCaller = false;
				firstCaller = previousCaller;
				//call coroutine
				StartCoroutine (Player3CallAnim());
			}
		}else if (currentCallerBid > currentCall) {
			callOwner = 3;
			// Outbidding as a non-opener raises the call by one step.
			currentCall++;
			//call coroutine
			StartCoroutine (Player3CallAnim());
		}else {
			currentCaller = false;
			//call coroutine
			StartCoroutine (Player3CallAnim());
		}
	}

	/// <summary>
	/// After 1.5 s, shows seat 3's bid or Pass and routes on. Seat 0 comes after seat 3, so several
	/// branches end by disabling used bid buttons and calling ShowBid.
	/// </summary>
	private IEnumerator Player3CallAnim(){
		yield return new WaitForSeconds (1.5f);
		singlePlayerController.PlayersAllAnimationOff ();
		if (currentCaller) {
			singlePlayerController.OpponentLeftBidValue (currentCall.ToString ());
			if (player0Pass && player1Pass && player2Pass) {
				EndCallSystem ();
			} else if (previousCaller == 0) {
				//To disable previously bid buttons
				previousCaller = 3;

				if (firstCaller == 0) {
					for (int i = 16; i < currentCall; i++) {
						string btnName = i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (btnName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;
					}
				} else {
					for (int i = 16; i <= currentCall; i++) {
						string btnName = i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (btnName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;
					}
				}
				singlePlayerController.ShowBid();
			} else if (previousCaller == 1) {
				previousCaller = 3;
				Player1Call ();
			} else if (previousCaller == 2) {
				previousCaller = 3;
				Player2Call ();
			} else {
				// The default, previousCaller 5 or -1, hands the turn to seat 0 with the same
				// button trimming.
				previousCaller = 3;

				if (firstCaller == 0) {
					for (int i = 16; i < currentCall; i++) {
						string btnName = i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (btnName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;
					}
				} else {
					for (int i = 16; i <= currentCall; i++) {
						string btnName = i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (btnName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;
					}
				}
				singlePlayerController.ShowBid();
			}
		} else {
			singlePlayerController.OpponentLeftBidValue ("Pass");
			player3Pass = true;
			if (player0Pass && player1Pass && player2Pass) {
				allPass = 4;
				EndCallSystem ();
			}else if (previousCaller == 0 && player1Pass != true) {
				currentCaller = true;
				Player1Call ();
			}else if (previousCaller == 1 && player0Pass != true) {
				currentCaller = true;
				//To disable bid buttons
				if (firstCaller == 0) {
					for (int i = 16; i < currentCall; i++) {
						string btnName = i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (btnName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;
					}
				} else {
					for (int i = 16; i <= currentCall; i++) {
						singlePlayerGameobject = GameObject.Find ("" + i);
						string btnName = i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (btnName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;
					}
				}
				singlePlayerController.ShowBid();
			}else if (previousCaller == 1 && player2Pass != true) {
				currentCaller = true;
				Player2Call ();
			}else if (previousCaller == 2 && player0Pass != true) {
				currentCaller = true;
				//To disable bid buttons
				if (firstCaller == 0) {
					for (int i = 16; i < currentCall; i++) {
						string btnName = i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (btnName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;
					}
				} else {
					for (int i = 16; i <= currentCall; i++) {
						string btnName = i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (btnName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;
					}
				}
				singlePlayerController.ShowBid();
			}else if (previousCaller == -1) {
				// Seat 3 passed as first caller, so seat 0 becomes opener and is shown the buttons
				// with none disabled.
				currentCaller = true;
				firstCaller = 0;
				singlePlayerController.ShowBid();
			} else {
				EndCallSystem ();
			}
		}
	}

	/// <summary>
	/// Closes the call phase. After an all pass, it resets the call state and shows the all-pass
	/// screen. Otherwise it shows the winning call with the owner's name, publishes owner and value
	/// to BidManager, resets the call state and branches by owner. Seat 0 picks trump, the ally's
	/// trump is taken and play moves on through DoubleRedoubleCheck, and an opponent's call opens
	/// the double prompt.
	/// </summary>
	public void EndCallSystem(){
		/// Checks for double and shows the result.
		/// Initializes the varibale for future call
		if (allPass == 4) {

			firstShuffle = true;
			currentCall = 16;
			previousCaller = 5;
			allPass = 0;
			currentCaller = true;
			firstCall = true;
			player0Pass = false;
			player1Pass = false;
			player2Pass = false;
			player3Pass = false;
			// firstShuffle is set above, so the redeal after an all pass starts from an ordered
			// deck.
			singlePlayerController.AllPassOn ();
		} else {
			string callerText = string.Empty;
			string result = string.Empty;
			// The top-caller name comes from the owning seat's name label.
			if (callOwner == 0) {
				singlePlayerGameobject = GameObject.Find ("MyName_txt");
				callerText = singlePlayerGameobject.GetComponent<Text> ().text;
			} else if (callOwner == 1) {
				singlePlayerGameobject = GameObject.Find ("POpponentRightName_txt");
				callerText = singlePlayerGameobject.GetComponent<Text> ().text;
			} else if (callOwner == 2) {
				singlePlayerGameobject = GameObject.Find ("PAllyName_txt");
				callerText = singlePlayerGameobject.GetComponent<Text> ().text;
			} else if (callOwner == 3) {
				singlePlayerGameobject = GameObject.Find ("POpponentLeftName_txt");
				callerText = singlePlayerGameobject.GetComponent<Text> ().text;
			}
			// For example, call 21 owned by the ally shows 21 followed by the ally's name in
			// brackets.
			result = currentCall + "(" + callerText + ")";
			singlePlayerGameobject = GameObject.Find ("TopCaller_var");
			singlePlayerGameobject.GetComponent<Text> ().text = result;

			// currentCall is reset just below, so from here on the winning value is read from
			// BidManager.ownerCall.
			BidManager.callOwner = callOwner;
			BidManager.ownerCall = currentCall;

			/// In case the owner is ally, there is no need to check for double and redouble
			if (callOwner == 0) {
				// For seat 0, no trump is read from PlayersCardDeck; YourTrump and SetTrump hand
				// the trump choice to the player.
				singlePlayerController.YourTrump (5);
				singlePlayerController.SetTrump ();
				currentCall = 16;
				previousCaller = 5;
				allPass = 0;
				currentCaller = true;
				firstCall = true;
				player0Pass = false;
				player1Pass = false;
				player2Pass = false;
				player3Pass = false;
			} else if (callOwner == 2) {
				// The ally's trump comes from its stored trump. DoubleRedoubleCheck only checks
				// calls owned by seat 0, so it goes straight to dealing the last cards.
				BidManager.ownerTrumpCard = playersCardDeck.getPlayerTrump (callOwner);
				currentCall = 16;
				previousCaller = 5;
				allPass = 0;
				currentCaller = true;
				firstCall = true;
				player0Pass = false;
				player1Pass = false;
				player2Pass = false;
				player3Pass = false;
				DoubleRedoubleCheck ();
			} else {
				//Checking for double
				BidManager.ownerTrumpCard = playersCardDeck.getPlayerTrump (callOwner);
				currentCall = 16;
				previousCaller = 5;
				allPass = 0;
				currentCaller = true;
				firstCall = true;
				player0Pass = false;
				player1Pass = false;
				player2Pass = false;
				player3Pass = false;

				// Seats 1 and 3 are the owners left here; the prompt shows the call value and that
				// opponent's name.
				if (callOwner == 1) {
					singlePlayerGameobject = GameObject.Find ("POpponentRightName_txt");
				} else if (callOwner == 3) {
					singlePlayerGameobject = GameObject.Find ("POpponentLeftName_txt");
				}
				singlePlayerController.SetDouble (BidManager.ownerCall.ToString (), singlePlayerGameobject.GetComponent<Text> ().text);
			}
		}
	}

	/// <summary>
	/// For a call owned by seat 0, lets the AI opponents double, seat 1 before seat 3. A seat
	/// doubles when its double flag is 1 and its threshold is at most the call; threshold 20
	/// doubles a call of 22. A double sets BidManager.setDouble and opens the redouble prompt
	/// naming both players. In every other case the last four cards are dealt.
	/// </summary>
	public void DoubleRedoubleCheck(){


		if (callOwner == 0) {

			string secondPlayer = " ";
			if (PlayersCardDeck.playerDouble [1, 0] == 1 && PlayersCardDeck.playerDouble [1, 1] <= BidManager.ownerCall) {
				BidManager.setDouble = true;
				singlePlayerGameobject = GameObject.Find ("POpponentRightName_txt");
				secondPlayer = singlePlayerGameobject.GetComponent<Text> ().text;
				singlePlayerGameobject = GameObject.Find ("MyName_txt");
				singlePlayerController.SetRedouble (BidManager.ownerCall.ToString (), singlePlayerGameobject.GetComponent<Text> ().text, secondPlayer);
			} else if (PlayersCardDeck.playerDouble [3, 0] == 1 && PlayersCardDeck.playerDouble [3, 1] <= BidManager.ownerCall) {
				BidManager.setDouble = true;
				singlePlayerGameobject = GameObject.Find ("POpponentLeftName_txt");
				secondPlayer = singlePlayerGameobject.GetComponent<Text> ().text;
				singlePlayerGameobject = GameObject.Find ("MyName_txt");
				singlePlayerController.SetRedouble (BidManager.ownerCall.ToString (), singlePlayerGameobject.GetComponent<Text> ().text, secondPlayer);
			} else {
				GiveLastFourCards ();
			}
		} else {
			GiveLastFourCards ();
		}
	}

	/// <summary>
	/// Deals the second four cards and shows all eight, with card buttons disabled until play
	/// starts. When ownerTrumpCard is 7, seat 0's seventh card is set aside as seventhCard, its
	/// group becomes trump and the hand shows seven cards. Otherwise each hand is checked for four
	/// cards with card % 8 == 1, showing FourJOn on a hit and the single-play prompt if not.
	/// </summary>
	public void GiveLastFourCards(){
		/*
		 * Gives the last four cards to all the players
		 */
		giveCard.giveLastFourCards();

		if (BidManager.ownerTrumpCard != 7) {
			for (int i = 0; i < 4; i++) {
				playersCardDeck.reArrangeDeckAgain (i);
			}
			for (int i = 1; i < 9; i++) {
				// Eight cards use slots 1..8, where slot i shows playerCard[0,i-1].
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 1] - 1);
			}
			singlePlayerController.ShowAllCards ();
			for (int i = 1; i < 9; i++) {
				// The buttons stay disabled until CallSequenceManager or Manage enables them for
				// seat 0's turn.
				string btnName = "BaseCard" + i.ToString () + "_btn";
				singlePlayerGameobject = GameObject.Find (btnName);
				singlePlayerGameobject.GetComponent<Button> ().interactable = false;
			}

			// fourJ is reset for each hand and the loop breaks on a hit, so afterwards it is 4
			// only if some hand had four such cards; otherwise it holds the last hand's count.
			// Cards 1, 9, 17 and 25 all satisfy card % 8 == 1.
			int fourJ = 0;
			for (int i = 0; i < 4; i++) {
				fourJ = 0;
				for (int j = 0; j < 8; j++) {
					if ((PlayersCardDeck.playerCard [i, j] % 8) == 1) {
						fourJ++;
					}
				}
				if (fourJ == 4) {
					break;
				}
			}

			if (fourJ == 4) {
				singlePlayerController.FourJOn ();
			} else {
				singlePlayerController.ShowSinglePlay ();
			}
		} else {
			// Slot 6 is read before reArrangeDeckAgain reorders the hand. 33 empties that slot, so
			// the hand counts seven cards, since card counts only include values below 33.
			PlayersCardDeck.seventhCard = PlayersCardDeck.playerCard [0, 6];
			// Trump group of the set-aside card: card 20 gives (20-1)/8 = 2.
			BidManager.ownerTrumpCard = (PlayersCardDeck.seventhCard - 1) / 8;
			PlayersCardDeck.playerCard [0, 6] = 33;

			for (int i = 0; i < 4; i++) {
				playersCardDeck.reArrangeDeckAgain (i);
			}
			for (int i = 1; i < 9; i++) {
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 1] - 1);
			}
			singlePlayerController.ShowAllCards ();
			// CardsInHand7 is used because one slot was emptied; the set-aside card is shown
			// separately through SeventhCard.
			singlePlayerController.CardsInHand7 ();
			for (int i = 1; i < 9; i++) {
				string btnName = "BaseCard" + i.ToString () + "_btn";
				singlePlayerGameobject = GameObject.Find (btnName);
				singlePlayerGameobject.GetComponent<Button> ().interactable = false;
			}

			singlePlayerController.SeventhCard (PlayersCardDeck.seventhCard - 1);

			// An empty slot (33) gives (33-1)/8 = 4, outside groups 0..3, so only real cards can
			// match the set-aside card's group. A match leads to ShowSeventhCard, no match to
			// NoTrumpOn.
			bool noTrumpCard = false;
			for (int i = 0; i < 8; i++) {
				if (((PlayersCardDeck.playerCard [0, i] - 1) / 8) == ((PlayersCardDeck.seventhCard - 1) / 8)) {
					noTrumpCard = true;
				}
			}
			if (noTrumpCard) {
				singlePlayerController.ShowSeventhCard ();
			}else{
				singlePlayerController.NoTrumpOn();
			}
		}
	}

	/// <summary>
	/// Four-card check for the seventh-card path: seat 0's slots 0..6 plus the set-aside
	/// seventhCard, and the other seats' slots 0..7. A hand with four cards where card % 8 == 1
	/// shows FourJOn and returns.
	/// </summary>
	public void SeventhCardDone(){
		int fourJ = 0;
		for (int i = 0; i < 4; i++) {
			fourJ = 0;
			for (int j = 0; j < 7; j++) {
				if ((PlayersCardDeck.playerCard [i, j] % 8) == 1) {
					fourJ++;
				}
			}
			if (i == 0) {
				if ((PlayersCardDeck.seventhCard % 8) == 1) {
					fourJ++;
				}
			} else {
				if ((PlayersCardDeck.playerCard [i, 7] % 8) == 1) {
					fourJ++;
				}
			}
			if (fourJ == 4) {
				break;
			}
		}
		if (fourJ == 4) {
			singlePlayerController.FourJOn ();
			return;
		} else {
			singlePlayerController.ShowSinglePlay ();
		}
		singlePlayerController.ShowSinglePlay ();
	}

	/// <summary>
	/// Before the first trick, checks whether the side that did not win the call holds any card of
	/// the trump group. If it does, play starts; if not, a notice is shown instead: OppHasNoTrumpOn
	/// when seat 0 or 2 owns the call, YouHaveNoTrumpCardOn when seat 1 or 3 does.
	/// </summary>
	public void StartGamePlay(){
		/// Manages Trump Trigger

		bool hasTrumpforTrigger = false;

		// Seats 0 and 2 form one side and seats 1 and 3 the other, so only the opposite side's
		// hands are scanned.
		if (BidManager.callOwner == 0 || BidManager.callOwner == 2) {
			for (int i = 0; i < 8; i++) {
				// Empty slots fall in group 4 and never count; trump group 1 matches cards 9..16.
				if (((PlayersCardDeck.playerCard [1, i] - 1) / 8) == BidManager.ownerTrumpCard) {
					hasTrumpforTrigger = true;
				}
				if (((PlayersCardDeck.playerCard [3, i] - 1) / 8) == BidManager.ownerTrumpCard) {
					hasTrumpforTrigger = true;
				}
			}
			Debug.Log ("Checked for 0 and 2");
			if (hasTrumpforTrigger) {
				GamePlay ();
			} else {
				singlePlayerController.OppHasNoTrumpOn ();
			}
		}else if(BidManager.callOwner == 1 || BidManager.callOwner == 3){

			for(int i = 0; i < 8; i++){
				if (((PlayersCardDeck.playerCard [0, i] - 1) / 8) == BidManager.ownerTrumpCard) {
					hasTrumpforTrigger = true;
				}
				if (((PlayersCardDeck.playerCard [2, i] - 1) / 8) == BidManager.ownerTrumpCard) {
					hasTrumpforTrigger = true;
				}
			}
			Debug.Log ("Checked for 1 and 3");
			if (hasTrumpforTrigger) {
				GamePlay ();
			} else {
				singlePlayerController.YouHaveNoTrumpCardOn ();
			}
		}
	}

	/// <summary>
	/// Clears the bidding visuals and hands over to CallSequenceManager to start the first trick.
	/// </summary>
	public void GamePlay(){

		/// Managing gamePlay

		singlePlayerController.PlayersAllAnimationOff ();
		singlePlayerController.AllBidValueOff ();
		CallSequenceManager ();

	}

	/// <summary>
	/// Starts the trick loop from the seat of the global turn. Seat 0 gets its eight card buttons
	/// enabled and waits for PlayersPlay; any other seat is played through SequenceManager.
	/// </summary>
	public void CallSequenceManager(){

		/// Sets the current call sequence manager, start callSequenceManager by setting his turn.
		turnOfPlayer = playerTurn.getGlobalTurn ();
		if (turnOfPlayer == 0) {
			for (int i = 1; i < 9; i++) {
				string btnName = "BaseCard" + i.ToString () + "_btn";
				singlePlayerGameobject = GameObject.Find (btnName);
				singlePlayerGameobject.GetComponent<Button> ().interactable = true;
			}
			PlayersCard ();
		} else {
			SequenceManager ();
		}
	}

	/// <summary>
	/// Plays one AI card: PlayManager.managingPlay returns the card for turnOfPlayer at position
	/// sequence. If PlayManager now reports trump as shown, the reveal happens once: the trump is
	/// shown, seat 0's set-aside card returns to its hand and all hands are scanned for a marriage.
	/// Then the seat's playing animation starts and ChangeSprite places the card after a delay.
	/// </summary>
	public void SequenceManager(){

		/// Manage current session by assesing turn of the player and their play table.
		cardToPlay = playManager.managingPlay (turnOfPlayer, sequence);

		/// Manage Triggerring of marriage and checking who have triggered the marriages
		if (PlayManager.isTrumpShown && !trumpShown) {
			trumpShown = true;
			singlePlayerController.ShowTrump (BidManager.ownerTrumpCard);
			// The set-aside card goes into slot 7 and the hand is re-sorted, so the marriage scan
			// and later plays include it.
			if (PlayersCardDeck.seventhCard != 0) {
				PlayersCardDeck.playerCard [0, 7] = PlayersCardDeck.seventhCard;
				PlayersCardDeck.seventhCard = 0;
				playersCardDeck.reArrangeDeckAgain (0);
			}
			for (int i = 0; i < 4; i++) {
				for (int j = 0; j < 8; j++) {
					// Marriage test: a trump-group card with (card-1) % 8 == 4, followed in the
					// next slot by the trump-group card with (card-1) % 8 == 5. Only neighbouring
					// slots are compared, and j < 7 keeps j + 1 in range. With trump group 2,
					// cards 21 and 22 next to each other match.
					if (((PlayersCardDeck.playerCard [i, j] - 1) / 8) == BidManager.ownerTrumpCard && ((PlayersCardDeck.playerCard [i, j] - 1) % 8) == 4) {
						if (j < 7) {
							if (((PlayersCardDeck.playerCard [i, j + 1] - 1) % 8) == 5 && ((PlayersCardDeck.playerCard [i, j + 1] - 1) / 8) == BidManager.ownerTrumpCard) {
								string marriageOwner = string.Empty;
								if (i == 0) {
									marriageOwner = "You";
								} else if (i == 1) {
									singlePlayerGameobject = GameObject.Find ("POpponentRightName_txt");
									marriageOwner = singlePlayerGameobject.GetComponent<Text> ().text;
								} else if (i == 2) {
									singlePlayerGameobject = GameObject.Find ("PAllyName_txt");
									marriageOwner = singlePlayerGameobject.GetComponent<Text> ().text;
								} else if (i == 3) {
									singlePlayerGameobject = GameObject.Find ("POpponentLeftName_txt");
									marriageOwner = singlePlayerGameobject.GetComponent<Text> ().text;
								}
								singlePlayerGameobject = GameObject.Find ("MarriageOwner_txt");
								singlePlayerGameobject.GetComponent<Text> ().text = marriageOwner;
								singlePlayerController.MarriageOn ();
								// GotMarriage moves the call by 4 for each match the scan finds.
								StartCoroutine (GotMarriage (i, turnOfPlayer));
							}
						}
					}
				}

			}
		}

		// Starts the acting AI seat's thinking animation; ChangeSprite turns it off when the card
		// lands.
		if (turnOfPlayer == 1) {
			singlePlayerController.OpponentRightPlaying ();
		} else if (turnOfPlayer == 2) {
			singlePlayerController.AllyPlaying ();
		} else if (turnOfPlayer == 3) {
			singlePlayerController.OpponentLeftPlaying ();
		}
		//call action then coroutine
		StartCoroutine(ChangeSprite ());
	}

	/// <summary>
	/// After 1 s, plays the card sound and puts the AI card on that seat's table slot (sprite
	/// cardToPlay - 1). It then counts the card in sequence and continues with Manage.
	/// </summary>
	private IEnumerator ChangeSprite(){
		yield return new WaitForSeconds (1f);
		audioController.PlayCardPlaySound ();
		singlePlayerController.PlayersAllAnimationOff ();
		if (turnOfPlayer == 1) {
			singlePlayerController.CardOnTable1 (cardToPlay - 1);
		} else if (turnOfPlayer == 2) {
			singlePlayerController.CardOnTable2 (cardToPlay - 1);
		} else if (turnOfPlayer == 3) {
			singlePlayerController.CardOnTable3 (cardToPlay - 1);
		}

		sequence++;

		//call coroutine
		StartCoroutine(Manage ());
	}

	/// <summary>
	/// Once a trick is decided, shows both sides' trick totals from PlayManager and runs the winner
	/// animation.
	/// </summary>
	public void ChangeResultAndSprite(){
		/// Manage point assesment and change of hand sprite acording to the table_winner.

		audioController.PlayCardFoldSound ();

		singlePlayerGameobject = GameObject.Find( "OuerPoint_ver" );
		// OuerPoint_ver shows totalPointPos and TheirPoint_ver shows totalPointNeg, the two totals
		// EndSet compares with the call.
		singlePlayerGameobject.GetComponent<Text>().text = PlayManager.totalPointPos + string.Empty; 
		singlePlayerGameobject = GameObject.Find( "TheirPoint_ver" );
		singlePlayerGameobject.GetComponent<Text>().text = PlayManager.totalPointNeg + string.Empty;

		//call coroutine
		StartCoroutine (TableWinnerAnim());
	}

	/// <summary>
	/// Animates the trick toward turnOfPlayer, which Manage has just set to the winner. After 0.7 s
	/// it hides the four table card images by giving them alpha 0.
	/// </summary>
	private IEnumerator TableWinnerAnim(){

		/// Calling animations
		singlePlayerController.AllCardOff ();
		if (turnOfPlayer == 0) {
			singlePlayerController.TableWinner0 ();
		} else if (turnOfPlayer == 1) {
			singlePlayerController.TableWinner1 ();
		} else if (turnOfPlayer == 2) {
			singlePlayerController.TableWinner2 ();
		} else if( turnOfPlayer == 3){
			singlePlayerController.TableWinner3 ();
		}

		yield return new WaitForSeconds (0.7f);

		//Making all cards in table invisible
		singlePlayerGameobject = GameObject.Find( "Card0_img" );
		// The color is copied from Card0_img and reused for all four images, so all of them take
		// Card0's RGB with alpha 0.
		Color temp = singlePlayerGameobject.GetComponent<Image> ().color;
		temp.a = 0f;
		singlePlayerGameobject.GetComponent<Image> ().color = temp;
		singlePlayerGameobject = GameObject.Find( "Card1_img" );
		singlePlayerGameobject.GetComponent<Image> ().color = temp;
		singlePlayerGameobject = GameObject.Find( "Card2_img" );
		singlePlayerGameobject.GetComponent<Image> ().color = temp;
		singlePlayerGameobject = GameObject.Find( "Card3_img" );
		singlePlayerGameobject.GetComponent<Image> ().color = temp;
	}

	/// <summary>
	/// Advances the trick loop 1 s after each card. A fourth card closes the trick:
	/// pointDistributor names the winner, who leads next, and endSequence grows. Otherwise the turn
	/// moves 0, 1, 2, 3 and back to 0. Eight tricks end the round in EndSet. On seat 0's turn its
	/// cards are redrawn with the legal-move limits; any other seat is played through
	/// SequenceManager.
	/// </summary>
	private IEnumerator Manage(){

		/// Manages the current sequence of table by checking the completion sequence number
	
		yield return new WaitForSeconds (1f);
		if (sequence == 4) {
			// The returned seat becomes turnOfPlayer, so TableWinnerAnim and the next trick both
			// start from the winner.
			turnOfPlayer = playManager.pointDistributor ();
			//call action then coroutine
			ChangeResultAndSprite ();

			// The next trick's first card writes playTable row 0 again.
			sequence = 0;

			endSequence++;
		} else {
			if (turnOfPlayer < 3) {
				turnOfPlayer++;
			} else {
				turnOfPlayer = 0;
			}
		}
	

		// checks to end the round by endSequence's number.
		if (endSequence == 8) {
			EndSet ();
		} else if (turnOfPlayer == 0) {
			// When seat 0 is to act in the last trick and the set-aside card is still out, the
			// trump is shown and SeeTrump returns the card to its hand.
			if (endSequence == 7 && PlayersCardDeck.seventhCard != 0) {
				singlePlayerController.ShowTrump (BidManager.ownerTrumpCard);
				SeeTrump ();
			}
			bool hasCardofPlayType = false;

			// playTable[0,1] is the first card of the current trick, so this tests whether seat 0
			// can follow the led group.
			for (int i = 0; i < 8; i++) {
				if (((PlayersCardDeck.playerCard [0, i] - 1) / 8) == ((PlayManager.playTable [0, 1] - 1) / 8)) {
					hasCardofPlayType = true;
				}
			}
			// Seat 0 is not leading, cannot follow and trump is still hidden: its cards stay open
			// and the trump button is enabled with a glow so trump may be revealed.
			if (!PlayManager.isTrumpShown && sequence != 0 && hasCardofPlayType != true) {
				PlayersCard ();
				singlePlayerController.TrumpGlowOn ();
				singlePlayerGameobject = GameObject.Find ("TrumpCard_img");
				singlePlayerGameobject.GetComponent<Button> ().interactable = true;
			} else {
				PlayersCard ();
				// When seat 0 can follow and is not leading, every card outside the led group gets
				// half alpha and a disabled button.
				if (hasCardofPlayType && sequence != 0) {
					singlePlayerGameobject = GameObject.Find ("BaseCard1_img");
					// PlayersCard has just restored full alpha, so only the current restrictions
					// show as dimmed.
					Color temp = singlePlayerGameobject.GetComponent<Image> ().color;
					temp.a = 0.5f;
					int count = 0;
					for (int i = 0; i < 8; i++) {
						if (PlayersCardDeck.playerCard [0, i] < 33) {
							count++;
						}
					}
					// Each case uses PlayersCard's centered layout, so slot i maps to hand index i
					// minus that layout's offset. Six cards use slots 2..7, and slot 2 is
					// playerCard[0,0].
					switch (count) {
					case 8:
						for (int i = 1; i < 9; i++) {
							if (((PlayersCardDeck.playerCard [0, i - 1] - 1) / 8) != ((PlayManager.playTable [0, 1] - 1) / 8)) {
								string objectName = "BaseCard" + i.ToString () + "_btn";
								singlePlayerGameobject = GameObject.Find (objectName);
								singlePlayerGameobject.GetComponent<Button> ().interactable = false;

								objectName = "BaseCard" + i.ToString () + "_img";
								singlePlayerGameobject = GameObject.Find (objectName);
								singlePlayerGameobject.GetComponent<Image> ().color = temp;
							}
						}
						break;
					case 7:
						for (int i = 1; i < 8; i++) {
							if (((PlayersCardDeck.playerCard [0, i - 1] - 1) / 8) != ((PlayManager.playTable [0, 1] - 1) / 8)) {
								string objectName = "BaseCard" + i.ToString () + "_btn";
								singlePlayerGameobject = GameObject.Find (objectName);
								singlePlayerGameobject.GetComponent<Button> ().interactable = false;

								objectName = "BaseCard" + i.ToString () + "_img";
								singlePlayerGameobject = GameObject.Find (objectName);
								singlePlayerGameobject.GetComponent<Image> ().color = temp;
							}
						}
						break;
					case 6:
						for (int i = 2; i < 8; i++) {
							if (((PlayersCardDeck.playerCard [0, i - 2] - 1) / 8) != ((PlayManager.playTable [0, 1] - 1) / 8)) {
								string objectName = "BaseCard" + i.ToString () + "_btn";
								singlePlayerGameobject = GameObject.Find (objectName);
								singlePlayerGameobject.GetComponent<Button> ().interactable = false;

								objectName = "BaseCard" + i.ToString () + "_img";
								singlePlayerGameobject = GameObject.Find (objectName);
								singlePlayerGameobject.GetComponent<Image> ().color = temp;
							}
						}
						break;
					case 5:
						for (int i = 2; i < 7; i++) {
							if (((PlayersCardDeck.playerCard [0, i - 2] - 1) / 8) != ((PlayManager.playTable [0, 1] - 1) / 8)) {
								string objectName = "BaseCard" + i.ToString () + "_btn";
								singlePlayerGameobject = GameObject.Find (objectName);
								singlePlayerGameobject.GetComponent<Button> ().interactable = false;

								objectName = "BaseCard" + i.ToString () + "_img";
								singlePlayerGameobject = GameObject.Find (objectName);
								singlePlayerGameobject.GetComponent<Image> ().color = temp;
							}
						}
						break;
					case 4:
						for (int i = 3; i < 7; i++) {
							if (((PlayersCardDeck.playerCard [0, i - 3] - 1) / 8) != ((PlayManager.playTable [0, 1] - 1) / 8)) {
								string objectName = "BaseCard" + i.ToString () + "_btn";
								singlePlayerGameobject = GameObject.Find (objectName);
								singlePlayerGameobject.GetComponent<Button> ().interactable = false;

								objectName = "BaseCard" + i.ToString () + "_img";
								singlePlayerGameobject = GameObject.Find (objectName);
								singlePlayerGameobject.GetComponent<Image> ().color = temp;
							}
						}
						break;
					case 3:
						for (int i = 3; i < 6; i++) {
							if (((PlayersCardDeck.playerCard [0, i - 3] - 1) / 8) != ((PlayManager.playTable [0, 1] - 1) / 8)) {
								string objectName = "BaseCard" + i.ToString () + "_btn";
								singlePlayerGameobject = GameObject.Find (objectName);
								singlePlayerGameobject.GetComponent<Button> ().interactable = false;

								objectName = "BaseCard" + i.ToString () + "_img";
								singlePlayerGameobject = GameObject.Find (objectName);
								singlePlayerGameobject.GetComponent<Image> ().color = temp;
							}
						}
						break;
					case 2:
						for (int i = 4; i < 6; i++) {
							if (((PlayersCardDeck.playerCard [0, i - 4] - 1) / 8) != ((PlayManager.playTable [0, 1] - 1) / 8)) {
								string objectName = "BaseCard" + i.ToString () + "_btn";
								singlePlayerGameobject = GameObject.Find (objectName);
								singlePlayerGameobject.GetComponent<Button> ().interactable = false;

								objectName = "BaseCard" + i.ToString () + "_img";
								singlePlayerGameobject = GameObject.Find (objectName);
								singlePlayerGameobject.GetComponent<Image> ().color = temp;
							}
						}
						break;
					case 1:
						for (int i = 4; i < 5; i++) {
							if (((PlayersCardDeck.playerCard [0, i - 4] - 1) / 8) != ((PlayManager.playTable [0, 1] - 1) / 8)) {
								string objectName = "BaseCard" + i.ToString () + "_btn";
								singlePlayerGameobject = GameObject.Find (objectName);
								singlePlayerGameobject.GetComponent<Button> ().interactable = false;

								objectName = "BaseCard" + i.ToString () + "_img";
								singlePlayerGameobject = GameObject.Find (objectName);
								singlePlayerGameobject.GetComponent<Image> ().color = temp;
							}
						}
						break;
					default:
						break;
					}
				}
			}
		} else {
			SequenceManager ();
		}
	}

	/// <summary>
	/// Redraws seat 0's hand. It restores full alpha on all eight slots, counts cards below 33 and
	/// shows them centered. It reads hand indices 0..count-1, so the real cards must sit at the
	/// front of the row.
	/// </summary>
	public void PlayersCard(){

		//Making all base cards visible
		singlePlayerGameobject = GameObject.Find( "BaseCard1_img" );
		// The color is taken from BaseCard1_img and reused with alpha 1 for all eight slots.
		Color temp = singlePlayerGameobject.GetComponent<Image> ().color;
		temp.a = 1f; 
		for (int i = 1; i < 9; i++) {
			string objectName = "BaseCard" + i.ToString () + "_img";
			singlePlayerGameobject = GameObject.Find( objectName );
			singlePlayerGameobject.GetComponent<Image>().color = temp;
		}
	
		// Calling animations
		int cardsInPlayer = 0;
		for (int i = 0; i < 8; i++) {
			if (PlayersCardDeck.playerCard [0, i] < 33) {
				cardsInPlayer++;
			}
		}
		// Layouts are 8 cards in slots 1..8, 7 in 1..7, 6 in 2..7, 5 in 2..6, 4 in 3..6, 3 in
		// 3..5, 2 in 4..5 and 1 in slot 4, each followed by the matching CardsInHandN call.
		switch (cardsInPlayer) {
		case 8:
			for (int i = 1; i < 9; i++) {
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 1] - 1);
			}
			singlePlayerController.CardsInHand8 ();
			break;
		case 7:
			for (int i = 1; i < 8; i++) {
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 1] - 1);
			}
			singlePlayerController.CardsInHand7 ();
			break;
		case 6:
			for (int i = 2; i < 8; i++) {
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 2] - 1);
			}
			singlePlayerController.CardsInHand6 ();
			break;
		case 5:
			for (int i = 2; i < 7; i++) {
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 2] - 1);
			}
			singlePlayerController.CardsInHand5 ();
			break;
		case 4:
			for (int i = 3; i < 7; i++) {
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 3] - 1);
			}
			singlePlayerController.CardsInHand4 ();
			break;
		case 3:
			for (int i = 3; i < 6; i++) {
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 3] - 1);
			}
			singlePlayerController.CardsInHand3 ();
			break;
		case 2:
			for (int i = 4; i < 6; i++) {
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 4] - 1);
			}
			singlePlayerController.CardsInHand2 ();
			break;
		case 1:
			for (int i = 4; i < 5; i++) {
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 4] - 1);
			}
			singlePlayerController.CardsInHand1 ();
			break;
		default:
			singlePlayerController.CardsInHand0 ();
			break;
		}
	}

	/// <summary>
	/// Plays the card seat 0 clicked. The card is written to PlayManager.playTable with seat 0 in
	/// column 0 and the card in column 1, then shown on the table. Its slot is set to 33, and the
	/// hand is re-sorted and redrawn with all buttons disabled before Manage continues.
	/// </summary>
	public void PlayersPlay(int cardIndex){
		/// By an event in this player, users trigger. Pass the info to update the Session
		singlePlayerController.TrumpGlowOff ();
		singlePlayerGameobject = GameObject.Find( "TrumpCard_img" );
		singlePlayerGameobject.GetComponent<Button>().interactable = false;
		int cardsInPlayer = 0;
		for (int i = 0; i < 8; i++) {
			if (PlayersCardDeck.playerCard [0, i] < 33) {
				cardsInPlayer++;
			}
		}
		// The offsets match PlayersCard's layouts. With 6 cards, slots 2..7 show hand indices
		// 0..5, so a zero-based slot index of 3 (BaseCard4) gives hand index 2. With 7 or 8 cards
		// no shift is needed.
		if (cardsInPlayer == 7 || cardsInPlayer == 8) {
			playerCardIndex = cardIndex;
		} else if (cardsInPlayer == 5 || cardsInPlayer == 6) {
			playerCardIndex = cardIndex -1;
		} else if (cardsInPlayer == 3 || cardsInPlayer == 4) {
			playerCardIndex = cardIndex -2;
		} else if (cardsInPlayer == 1 || cardsInPlayer == 2) {
			playerCardIndex = cardIndex -3;
		}

		// Row sequence of playTable holds this card in play order; Manage reads row 0, column 1 as
		// the led card.
		PlayManager.playTable[sequence, 0] = 0;
		PlayManager.playTable[sequence, 1] = PlayersCardDeck.playerCard [0, playerCardIndex];
		// sequence is counted here, before Manage, so Manage sees the trick with seat 0's card
		// included.
		sequence++;

		singlePlayerController.CardOnTable0 (PlayersCardDeck.playerCard [0, playerCardIndex] - 1);

		// 33 marks the slot empty for every card-count loop. reArrangeDeckAgain runs next, since
		// PlayersCard reads the real cards from the front of the row.
		PlayersCardDeck.playerCard [0,playerCardIndex] = 33;
		playersCardDeck.reArrangeDeckAgain(0);


		for (int i = 1; i < 9; i++){
			singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard[0,i - 1] - 1);
		}
		PlayersCard ();
		// The buttons stay disabled until Manage gives seat 0 its next turn.
		for (int i = 1; i < 9; i++) {
			string btnName = "BaseCard" + i.ToString () + "_btn";
			singlePlayerGameobject = GameObject.Find (btnName);
			singlePlayerGameobject.GetComponent<Button> ().interactable = false;
		}
		StartCoroutine(Manage ());
	}

	/// <summary>
	/// Reveals trump for seat 0, through the trump button or from Manage before the last trick. It
	/// latches both trump flags, returns the set-aside card to slot 7 and redraws the hand. If seat
	/// 0 holds any trump card, every non-trump card is dimmed and disabled so a trump must be
	/// played. It then scans all hands for a marriage, as SequenceManager does.
	/// </summary>
	public void SeeTrump(){
		singlePlayerGameobject = GameObject.Find( "TrumpCard_img" );
		singlePlayerGameobject.GetComponent<Button>().interactable = false;
		trumpShown = true;
		PlayManager.isTrumpShown = true;
		if (PlayersCardDeck.seventhCard != 0) {
			PlayersCardDeck.playerCard [0, 7] = PlayersCardDeck.seventhCard;
			PlayersCardDeck.seventhCard = 0;
			playersCardDeck.reArrangeDeckAgain(0);
		}
		PlayersCard ();

		int firstPlayerCards = 0;
		int firstPlayerTrump = 0;
		for (int i = 0; i < 8; i++) {
			if (PlayersCardDeck.playerCard [0, i] < 33) {
				firstPlayerCards++;
			}
			// Empty slots land in group 4 and are never counted as trump.
			if (((PlayersCardDeck.playerCard [0, i] - 1) / 8) == BidManager.ownerTrumpCard) {
				firstPlayerTrump++;
			}
		}
		singlePlayerGameobject = GameObject.Find( "BaseCard1_img" );
		Color temp = singlePlayerGameobject.GetComponent<Image> ().color;
		temp.a = 0.5f;
		// With no trump card left, seat 0's cards stay playable at full alpha.
		if (firstPlayerTrump > 0) {
			switch (firstPlayerCards) {
			case 8:
				for (int i = 1; i < 9; i++) {
					if (((PlayersCardDeck.playerCard [0, i - 1] - 1) / 8) != BidManager.ownerTrumpCard) {
						string objectName = "BaseCard" + i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (objectName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;

						objectName = "BaseCard" + i.ToString () + "_img";
						singlePlayerGameobject = GameObject.Find (objectName);
						singlePlayerGameobject.GetComponent<Image> ().color = temp;
					}
				}
				break;
			case 7:
				for (int i = 1; i < 8; i++) {
					if (((PlayersCardDeck.playerCard [0, i - 1] - 1) / 8) != BidManager.ownerTrumpCard) {
						string objectName = "BaseCard" + i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (objectName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;

						objectName = "BaseCard" + i.ToString () + "_img";
						singlePlayerGameobject = GameObject.Find (objectName);
						singlePlayerGameobject.GetComponent<Image> ().color = temp;
					}
				}
				break;
			case 6:
				for (int i = 2; i < 8; i++) {
					if (((PlayersCardDeck.playerCard [0, i - 2] - 1) / 8) != BidManager.ownerTrumpCard) {
						string objectName = "BaseCard" + i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (objectName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;

						objectName = "BaseCard" + i.ToString () + "_img";
						singlePlayerGameobject = GameObject.Find (objectName);
						singlePlayerGameobject.GetComponent<Image> ().color = temp;
					}
				}
				break;
			case 5:
				for (int i = 2; i < 7; i++) {
					if (((PlayersCardDeck.playerCard [0, i - 2] - 1) / 8) != BidManager.ownerTrumpCard) {
						string objectName = "BaseCard" + i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (objectName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;

						objectName = "BaseCard" + i.ToString () + "_img";
						singlePlayerGameobject = GameObject.Find (objectName);
						singlePlayerGameobject.GetComponent<Image> ().color = temp;
					}
				}
				break;
			case 4:
				for (int i = 3; i < 7; i++) {
					if (((PlayersCardDeck.playerCard [0, i - 3] - 1) / 8) != BidManager.ownerTrumpCard) {
						string objectName = "BaseCard" + i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (objectName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;

						objectName = "BaseCard" + i.ToString () + "_img";
						singlePlayerGameobject = GameObject.Find (objectName);
						singlePlayerGameobject.GetComponent<Image> ().color = temp;
					}
				}
				break;
			case 3:
				for (int i = 3; i < 6; i++) {
					if (((PlayersCardDeck.playerCard [0, i - 3] - 1) / 8) != BidManager.ownerTrumpCard) {
						string objectName = "BaseCard" + i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (objectName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;

						objectName = "BaseCard" + i.ToString () + "_img";
						singlePlayerGameobject = GameObject.Find (objectName);
						singlePlayerGameobject.GetComponent<Image> ().color = temp;
					}
				}
				break;
			case 2:
				for (int i = 4; i < 6; i++) {
					if (((PlayersCardDeck.playerCard [0, i - 4] - 1) / 8) != BidManager.ownerTrumpCard) {
						string objectName = "BaseCard" + i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (objectName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;

						objectName = "BaseCard" + i.ToString () + "_img";
						singlePlayerGameobject = GameObject.Find (objectName);
						singlePlayerGameobject.GetComponent<Image> ().color = temp;
					}
				}
				break;
			case 1:
				for (int i = 4; i < 5; i++) {
					if (((PlayersCardDeck.playerCard [0, i - 4] - 1) / 8) != BidManager.ownerTrumpCard) {
						string objectName = "BaseCard" + i.ToString () + "_btn";
						singlePlayerGameobject = GameObject.Find (objectName);
						singlePlayerGameobject.GetComponent<Button> ().interactable = false;

						objectName = "BaseCard" + i.ToString () + "_img";
						singlePlayerGameobject = GameObject.Find (objectName);
						singlePlayerGameobject.GetComponent<Image> ().color = temp;
					}
				}
				break;
			}
		}

		for (int i = 0; i < 4; i++) {
			for (int j = 0; j < 8; j++) {
				if (((PlayersCardDeck.playerCard [i, j] - 1) / 8) == BidManager.ownerTrumpCard && ((PlayersCardDeck.playerCard [i, j] - 1) % 8) == 4) {
					if (j < 7) {
						if (((PlayersCardDeck.playerCard [i, j + 1] - 1) % 8) == 5 && ((PlayersCardDeck.playerCard [i, j + 1] - 1) / 8) == BidManager.ownerTrumpCard) {
							string marriageOwner = string.Empty;
							if (i == 0) {
								marriageOwner = "You";
							} else if (i == 1) {
								singlePlayerGameobject = GameObject.Find ("POpponentRightName_txt");
								marriageOwner = singlePlayerGameobject.GetComponent<Text> ().text;
							} else if (i == 2) {
								singlePlayerGameobject = GameObject.Find ("PAllyName_txt");
								marriageOwner = singlePlayerGameobject.GetComponent<Text> ().text;
							} else if (i == 3) {
								singlePlayerGameobject = GameObject.Find ("POpponentLeftName_txt");
								marriageOwner = singlePlayerGameobject.GetComponent<Text> ().text;
							}
							singlePlayerGameobject = GameObject.Find ("MarriageOwner_txt");
							singlePlayerGameobject.GetComponent<Text> ().text = marriageOwner;
							singlePlayerController.MarriageOn ();
							StartCoroutine (GotMarriage (i, turnOfPlayer));
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Moves the winning call by 4 for a marriage, comparing seat parity with the call owner. The
	/// call goes down, not below 16, when the holder is on the caller's side, and up otherwise. For
	/// a call of 18 by seat 1, a marriage at seat 3 gives 14, raised to 16; at seat 0 it gives 22.
	/// It then updates the top-caller label and hides the marriage banner after 3 s.
	/// </summary>
	private IEnumerator GotMarriage(int owner, int sender){
		if ((BidManager.callOwner % 2) == (owner % 2)) {
			BidManager.ownerCall = BidManager.ownerCall - 4;
			if (BidManager.ownerCall < 16) {
				BidManager.ownerCall = 16;
			}
		} else {
			BidManager.ownerCall = BidManager.ownerCall + 4;
		}
		string playerName = string.Empty;
		string topCall = string.Empty;
		// The name comes from this class's callOwner, set when the call was won, while the side
		// test uses BidManager.callOwner.
		if (callOwner == 0) {
			singlePlayerGameobject = GameObject.Find ("MyName_txt");
			playerName = singlePlayerGameobject.GetComponent<Text> ().text;
		} else if (callOwner == 1) {
			singlePlayerGameobject = GameObject.Find ("POpponentRightName_txt");
			playerName = singlePlayerGameobject.GetComponent<Text> ().text;
		} else if (callOwner == 2) {
			singlePlayerGameobject = GameObject.Find ("PAllyName_txt");
			playerName = singlePlayerGameobject.GetComponent<Text> ().text;
		} else if (callOwner == 3) {
			singlePlayerGameobject = GameObject.Find ("POpponentLeftName_txt");
			playerName = singlePlayerGameobject.GetComponent<Text> ().text;
		}
		topCall = BidManager.ownerCall + "(" + playerName + ")";
		singlePlayerGameobject = GameObject.Find ("TopCaller_var");
		singlePlayerGameobject.GetComponent<Text> ().text = topCall;
		yield return new WaitForSeconds(3f); 
		singlePlayerController.MarriageOff ();
	}

	public void EndSet(){

		/// Assesing different situation and providing necessary action at the end of 8 hands.
		if (!PlayManager.isTrumpShown) {
			// With trump never revealed there is no scoring and no ad counting; only this result
			// panel is shown.
			singlePlayerController.TrumpNotSeenOn ();
		} else {
			string topCaller = string.Empty;
			if (BidManager.callOwner == 0) {
				singlePlayerGameobject = GameObject.Find ("MyName_txt");
				topCaller = singlePlayerGameobject.GetComponent<Text> ().text;
			} else if (BidManager.callOwner == 1) {
				singlePlayerGameobject = GameObject.Find ("POpponentRightName_txt");
				topCaller = singlePlayerGameobject.GetComponent<Text> ().text;
			} else if (BidManager.callOwner == 2) {
				singlePlayerGameobject = GameObject.Find ("PAllyName_txt");
				topCaller = singlePlayerGameobject.GetComponent<Text> ().text;
			} else if (BidManager.callOwner == 3) {
				singlePlayerGameobject = GameObject.Find ("POpponentLeftName_txt");
				topCaller = singlePlayerGameobject.GetComponent<Text> ().text;
			}
			singlePlayerGameobject = GameObject.Find ("RRTopCallerVer_txt");
			singlePlayerGameobject.GetComponent<Text> ().text = topCaller;
			singlePlayerGameobject = GameObject.Find ("RRTopCallVer_txt");
			singlePlayerGameobject.GetComponent<Text> ().text = BidManager.ownerCall.ToString();

			// The calling side is chosen by parity: even owner seats are compared with
			// totalPointPos and score in OurPoint, odd ones with totalPointNeg and TheirPoint.
			if ((BidManager.callOwner % 2) == 0) {
				singlePlayerGameobject = GameObject.Find ("RRPointGainedVer_txt");
				singlePlayerGameobject.GetComponent<Text> ().text = PlayManager.totalPointPos.ToString();
			} else {
				singlePlayerGameobject = GameObject.Find ("RRPointGainedVer_txt");
				singlePlayerGameobject.GetComponent<Text> ().text = PlayManager.totalPointNeg.ToString();
			}

			if ((BidManager.callOwner % 2) == 0) {
				// The caller's side gains 1, 2 after a double or 4 after a redouble when its total
				// reaches the call, and loses the same when short, clamped to -6..6. For example,
				// OurPoint 5 with a call of 20 met by 22 after a double gives 7, stored as 6.
				if (BidManager.ownerCall <= PlayManager.totalPointPos) {
					audioController.PlayEndTurnWinSound ();
					int point = PlayerPrefs.GetInt ("OurPoint");
					if (BidManager.setRedouble) {
						point = point + 4;
					} else if (BidManager.setDouble) {
						point = point + 2;
					} else {
						point++;
					}
					if (point > 6) {
						point = 6;
					}
					PlayerPrefs.SetInt ("OurPoint", point);  //Skipping database operation for single player
				} else {
					audioController.PlayEndTurnLoseSound ();
					int point = PlayerPrefs.GetInt ("OurPoint");
					if (BidManager.setRedouble) {
						point = point - 4;
					} else if (BidManager.setDouble) {
						point = point - 2;
					} else {
						point--;
					}
					if (point < -6) {
						point = -6;
					}
					PlayerPrefs.SetInt ("OurPoint", point);  //Skipping database operation for single player
				}
			} else {
				// For an odd caller, reaching the call raises TheirPoint and falling short lowers
				// it: TheirPoint 1 after a failed redoubled call becomes -3.
				if (BidManager.ownerCall <= PlayManager.totalPointNeg) {
					audioController.PlayEndTurnLoseSound ();
					int point = PlayerPrefs.GetInt ("TheirPoint");
					if (BidManager.setRedouble) {
						point = point + 4;
					} else if (BidManager.setDouble) {
						point = point + 2;
					} else {
						point++;
					}
					if (point > 6) {
						point = 6;
					}
					PlayerPrefs.SetInt ("TheirPoint", point);
				} else {
					audioController.PlayEndTurnWinSound ();
					int point = PlayerPrefs.GetInt ("TheirPoint");
					if (BidManager.setRedouble) {
						point = point - 4;
					} else if (BidManager.setDouble) {
						point = point - 2;
					} else {
						point--;
					}
					if (point < -6) {
						point = -6;
					}
					PlayerPrefs.SetInt ("TheirPoint", point);  //Skipping database operation for single player
				}
			}

			int ourPoint = PlayerPrefs.GetInt ("OurPoint");
			singlePlayerController.OurPoint (ourPoint);
			int theirPoint = PlayerPrefs.GetInt ("TheirPoint");
			singlePlayerController.TheirPoint (theirPoint);

			// playerTurn.setGlobalTurn runs after scoring and before the game-over checks.
			playerTurn.setGlobalTurn ();

			// The checks read the stored, already clamped values, so exact comparison with 6 and
			// -6 is enough.
			if (PlayerPrefs.GetInt ("OurPoint") == 6 || PlayerPrefs.GetInt ("TheirPoint") == -6) {
				audioController.PlayGameOverWinSound ();
				int endCoin = 0;
				if (PlayerPrefs.GetInt ("OurPoint") == 6) {
					int endTrophy = 0;
					// The history entry records mode, outcome and the set side, with zero coins
					// and trophies and the current local time.
					history.SetNewHistory ("Offline", "Victory", "Red Set", endCoin.ToString(), endTrophy.ToString(), System.DateTime.Now.ToString());
				} else {
					int endTrophy = 0;
					history.SetNewHistory ("Offline", "Victory", "Black Set", endCoin.ToString(), endTrophy.ToString(), System.DateTime.Now.ToString());
				}
				singlePlayerGameobject = GameObject.Find ("WinOrLose_txt");
				singlePlayerGameobject.GetComponent<Text> ().text = "You Win!";
				singlePlayerGameobject = GameObject.Find ("FinalCoin_txt");
				singlePlayerGameobject.GetComponent<Text> ().text = "0";
				singlePlayerGameobject = GameObject.Find ("FinalTrophy_txt");
				singlePlayerGameobject.GetComponent<Text> ().text = "0";
				audioController.PlayGameOverWinSound ();
				singlePlayerController.WinOrLoseOn ();
			} else if (PlayerPrefs.GetInt ("OurPoint") == -6 || PlayerPrefs.GetInt ("TheirPoint") == 6) {
				audioController.PlayGameOverLoseSound ();
				int endCoin = 0;
				if (PlayerPrefs.GetInt ("OurPoint") == -6) {
					int endTrophy = 0;
					history.SetNewHistory ("SIngle Player", "Defeat", "Black Set", endCoin.ToString(), endTrophy.ToString(), System.DateTime.Now.ToString());
				} else {
					int endTrophy = 0;
					history.SetNewHistory ("SIngle Player", "Defeat", "Red Set", endCoin.ToString(), endTrophy.ToString(), System.DateTime.Now.ToString());
				}
				singlePlayerGameobject = GameObject.Find ("WinOrLose_txt");
				singlePlayerGameobject.GetComponent<Text> ().text = "You Lose!";
				singlePlayerGameobject = GameObject.Find ("FinalCoin_txt");
				singlePlayerGameobject.GetComponent<Text> ().text = "0";
				singlePlayerGameobject = GameObject.Find ("FinalTrophy_txt");
				singlePlayerGameobject.GetComponent<Text> ().text = "0";
				audioController.PlayGameOverLoseSound ();
				singlePlayerController.WinOrLoseOn ();
			} else {
				singlePlayerController.RoundResultOn ();
			}

			// Every second settled round triggers CallForAdd.
			roundCounter++;
			if (roundCounter >= 2) {
				roundCounter = 0;
				CallForAdd ();
			}
		} 
	}

	/// <summary>
	/// Resets the per-round statics here, in PlayManager and in BidManager, re-enables every bid
	/// button and shuffles again. Match points in PlayerPrefs are kept.
	/// </summary>
	public void StartNextRound(){
		singlePlayCheck = false;
		sequence = 0;
		endSequence = 0;
		trumpShown = false;
		currentPlayType = -1;
		singleWin = false;
		singlePlayEnd = false;
		PlayManager.isTrumpShown = false;

		BidManager.setRedouble = false;
		BidManager.setDouble = false;

		allPass = 0;
		PlayManager.totalPointPos = 0;
		PlayManager.totalPointNeg = 0;
		PlayManager.pairTriggered = false;
		PlayManager.tempDeckIndexer = 0;
		// Buttons 16..28 cover the whole bid range, which the call phase disables step by step.
		for (int i = 16; i <= 28; i++) {
			singlePlayerGameobject = GameObject.Find( "" + i );
			string btnName = i.ToString() + "_btn";
			singlePlayerGameobject = GameObject.Find( btnName );
			singlePlayerGameobject.GetComponent<Button>().interactable = true;
		}
		singlePlayerController.TrumpBack ();

		Shuffle ();
	}

	/// <summary>
	/// Clears round state and the final coin and trophy labels. It then sets
	/// _masterScript.currentLevel to 1 and loads scene 1 with Application.LoadLevel.
	/// </summary>
	public void StartNewSet(){
		singlePlayCheck = false;
		sequence = 0;
		endSequence = 0;
		trumpShown = false;
		currentPlayType = -1;
		singleWin = false;
		singlePlayEnd = false;
		PlayManager.isTrumpShown = false;

		allPass = 0;
		PlayManager.totalPointPos = 0;
		PlayManager.totalPointNeg = 0;
		PlayManager.pairTriggered = false;
		PlayManager.tempDeckIndexer = 0;
		for (int i = 16; i <= 28; i++) {
			singlePlayerGameobject = GameObject.Find( "" + i );
			string btnName = i.ToString() + "_btn";
			singlePlayerGameobject = GameObject.Find( btnName );
			singlePlayerGameobject.GetComponent<Button>().interactable = true;
		}
		singlePlayerController.TrumpBack ();

		singlePlayerGameobject = GameObject.Find( "FinalCoin_txt" );
		singlePlayerGameobject.GetComponent<Text>().text = "0"; 
		singlePlayerGameobject = GameObject.Find( "FinalTrophy_txt" );
		singlePlayerGameobject.GetComponent<Text>().text = "0"; 

		_masterScript.currentLevel = 1;
		Application.LoadLevel (1);
	}

	/// Runs if all or swayya called
	public void SingleHand(){
		/// Manage single hand by ending the sessions immediately.
		singlePlayerController.PlayersAllAnimationOff ();
		singlePlayerController.AllBidValueOff ();
		// Before a single hand, the set-aside seventh card, if any, goes back into slot 7 so seat
		// 0 plays with all eight cards.
		if (PlayersCardDeck.seventhCard != 0) {
			PlayersCardDeck.playerCard [0, 7] = PlayersCardDeck.seventhCard;
			Debug.Log (PlayersCardDeck.seventhCard);
			PlayersCardDeck.seventhCard = 0;
			playersCardDeck.reArrangeDeckAgain (0);
		}

		/// Managing single hand
		singlePlayCheck = true;
		// firstShuffle makes the next deal start from an ordered deck. Seat 0 leads the first
		// trick, and SinglePlayersCard shows its hand for the first click.
		firstShuffle = true;
		turnOfPlayer = 0;

		SinglePlayersCard ();

	}

	/// <summary>
	/// Plays one AI card in a single hand; only seats 1 and 3 act here.
	/// PlayManager.SinglePlayManager chooses the card, and SingleChangeSprite places it after 2.3
	/// s.
	/// </summary>
	public void SingleSequenceManager(){
		/// Manage current session by assesing turn of the player and their play table.
		cardToPlay = playManager.SinglePlayManager (turnOfPlayer);

		if (turnOfPlayer == 1) {
			singlePlayerController.OpponentRightPlaying ();
		} else if (turnOfPlayer == 3) {
			singlePlayerController.OpponentLeftPlaying ();
		}
		//call action then coroutine
		StartCoroutine(SingleChangeSprite ());
	}

	/// <summary>
	/// Puts seat 1's or seat 3's card on the table, counts it in sequence and continues with
	/// SingleManage.
	/// </summary>
	private IEnumerator SingleChangeSprite(){
		yield return new WaitForSeconds (2.3f);
		singlePlayerController.PlayersAllAnimationOff ();
		if (turnOfPlayer == 1) {
			singlePlayerController.CardOnTable1 (cardToPlay - 1);
		} else if (turnOfPlayer == 3) {
			singlePlayerController.CardOnTable3 (cardToPlay - 1);
		}

		sequence++;
		//call coroutine
		StartCoroutine(SingleManage ());
	}

	public void SingleChangeResultAndSprite(){
		/// Manage point assesment and change of hand sprite acording to the table_winner.

		//call coroutine
		StartCoroutine (SingleTableWinnerAnim());
	}

	/// <summary>
	/// Three-seat version of TableWinnerAnim. It animates toward the trick winner and hides table
	/// images 0, 1 and 3, leaving slot 2 untouched.
	/// </summary>
	private IEnumerator SingleTableWinnerAnim(){

		/// Calling animations
		singlePlayerController.AllCardOff ();
		if (turnOfPlayer == 0) {
			singlePlayerController.TableWinner0 ();
		} else if (turnOfPlayer == 1) {
			singlePlayerController.TableWinner1 ();
		} else if (turnOfPlayer == 3) {
			singlePlayerController.TableWinner3 ();
		}

		yield return new WaitForSeconds (0.7f);

		//Making all cards in table invisible
		singlePlayerGameobject = GameObject.Find( "Card0_img" );
		Color temp = singlePlayerGameobject.GetComponent<Image> ().color;
		temp.a = 0f;
		singlePlayerGameobject.GetComponent<Image> ().color = temp;
		singlePlayerGameobject = GameObject.Find( "Card1_img" );
		singlePlayerGameobject.GetComponent<Image> ().color = temp;
		singlePlayerGameobject = GameObject.Find( "Card3_img" );
		singlePlayerGameobject.GetComponent<Image> ().color = temp;
	}

	/// <summary>
	/// Advances a single hand 1 s after each card. Three cards close a trick; if the winner is not
	/// seat 0, the hand is lost at once and the winner takes the global turn. Eight tricks without
	/// a loss end in a win. A loss goes to SingleEndSet; otherwise seat 0 gets its cards back or
	/// the next AI seat plays.
	/// </summary>
	private IEnumerator SingleManage(){

		/// Manages the current sequence of table by checking the completion sequence number

		yield return new WaitForSeconds (1f);
		if (sequence == 3) {
			// SinglePointDistributor names the trick winner, who becomes turnOfPlayer.
			turnOfPlayer = playManager.SinglePointDistributor ();
			//call action then coroutine
			ChangeResultAndSprite ();

			sequence = 0;

			endSequence++;

			if (turnOfPlayer != 0) {
				singleWin = false;
				singlePlayEnd = true;
				PlayerTurn.globalTurn = turnOfPlayer;
			}
		} else {
			if (turnOfPlayer == 0) {
				// Seat 2 is skipped, so the order is 0, 1, 3. The third card closes the trick
				// before seat 3 would advance.
				turnOfPlayer = 1;
			} else {
				turnOfPlayer = 3;
			}
		}


		// checks to end the round by endSequence's number.
		if (endSequence == 8 && !singlePlayEnd) {
			// Seat 0 keeps the global turn after winning all eight tricks.
			singleWin = true;
			PlayerTurn.globalTurn = 0;
			SingleEndSet ();
		} else {
			bool hasCardofPlayType = false;
			if (turnOfPlayer == 0) {
				for (int i = 0; i < 8; i++) {
					// On seat 0's turn, its cards outside currentPlayType are dimmed and disabled
					// using PlayersCard's slot layouts.
					if (((PlayersCardDeck.playerCard [0, i] - 1) / 8) == currentPlayType) {
						hasCardofPlayType = true;
					}
				}
				if (hasCardofPlayType != true) {
					SinglePlayersCard ();
				} else {
					SinglePlayersCard ();
					if (hasCardofPlayType) {
						singlePlayerGameobject = GameObject.Find ("BaseCard1_img");
						Color temp = singlePlayerGameobject.GetComponent<Image> ().color;
						temp.a = 0.5f;
						int count = 0;
						for (int i = 0; i < 8; i++) {
							if (PlayersCardDeck.playerCard [0, i] < 33) {
								count++;
							}
						}
						switch (count) {
						case 8:
							for (int i = 1; i < 9; i++) {
								if (((PlayersCardDeck.playerCard [0, i - 1] - 1) / 8) != currentPlayType) {
									string objectName = "BaseCard" + i.ToString () + "_btn";
									singlePlayerGameobject = GameObject.Find (objectName);
									singlePlayerGameobject.GetComponent<Button> ().interactable = false;

									objectName = "BaseCard" + i.ToString () + "_img";
									singlePlayerGameobject = GameObject.Find (objectName);
									singlePlayerGameobject.GetComponent<Image> ().color = temp;
								}
							}
							break;
						case 7:
							for (int i = 1; i < 8; i++) {
								if (((PlayersCardDeck.playerCard [0, i - 1] - 1) / 8) != currentPlayType) {
									string objectName = "BaseCard" + i.ToString () + "_btn";
									singlePlayerGameobject = GameObject.Find (objectName);
									singlePlayerGameobject.GetComponent<Button> ().interactable = false;

									objectName = "BaseCard" + i.ToString () + "_img";
									singlePlayerGameobject = GameObject.Find (objectName);
									singlePlayerGameobject.GetComponent<Image> ().color = temp;
								}
							}
							break;
						case 6:
							for (int i = 2; i < 8; i++) {
								if (((PlayersCardDeck.playerCard [0, i - 2] - 1) / 8) != currentPlayType) {
									string objectName = "BaseCard" + i.ToString () + "_btn";
									singlePlayerGameobject = GameObject.Find (objectName);
									singlePlayerGameobject.GetComponent<Button> ().interactable = false;

									objectName = "BaseCard" + i.ToString () + "_img";
									singlePlayerGameobject = GameObject.Find (objectName);
									singlePlayerGameobject.GetComponent<Image> ().color = temp;
								}
							}
							break;
						case 5:
							for (int i = 2; i < 7; i++) {
								if (((PlayersCardDeck.playerCard [0, i - 2] - 1) / 8) != currentPlayType) {
									string objectName = "BaseCard" + i.ToString () + "_btn";
									singlePlayerGameobject = GameObject.Find (objectName);
									singlePlayerGameobject.GetComponent<Button> ().interactable = false;

									objectName = "BaseCard" + i.ToString () + "_img";
									singlePlayerGameobject = GameObject.Find (objectName);
									singlePlayerGameobject.GetComponent<Image> ().color = temp;
								}
							}
							break;
						case 4:
							for (int i = 3; i < 7; i++) {
								if (((PlayersCardDeck.playerCard [0, i - 3] - 1) / 8) != currentPlayType) {
									string objectName = "BaseCard" + i.ToString () + "_btn";
									singlePlayerGameobject = GameObject.Find (objectName);
									singlePlayerGameobject.GetComponent<Button> ().interactable = false;

									objectName = "BaseCard" + i.ToString () + "_img";
									singlePlayerGameobject = GameObject.Find (objectName);
									singlePlayerGameobject.GetComponent<Image> ().color = temp;
								}
							}
							break;
						case 3:
							for (int i = 3; i < 6; i++) {
								if (((PlayersCardDeck.playerCard [0, i - 3] - 1) / 8) != currentPlayType) {
									string objectName = "BaseCard" + i.ToString () + "_btn";
									singlePlayerGameobject = GameObject.Find (objectName);
									singlePlayerGameobject.GetComponent<Button> ().interactable = false;

									objectName = "BaseCard" + i.ToString () + "_img";
									singlePlayerGameobject = GameObject.Find (objectName);
									singlePlayerGameobject.GetComponent<Image> ().color = temp;
								}
							}
							break;
						case 2:
							for (int i = 4; i < 6; i++) {
								if (((PlayersCardDeck.playerCard [0, i - 4] - 1) / 8) != currentPlayType) {
									string objectName = "BaseCard" + i.ToString () + "_btn";
									singlePlayerGameobject = GameObject.Find (objectName);
									singlePlayerGameobject.GetComponent<Button> ().interactable = false;

									objectName = "BaseCard" + i.ToString () + "_img";
									singlePlayerGameobject = GameObject.Find (objectName);
									singlePlayerGameobject.GetComponent<Image> ().color = temp;
								}
							}
							break;
						case 1:
							for (int i = 4; i < 5; i++) {
								if (((PlayersCardDeck.playerCard [0, i - 4] - 1) / 8) != currentPlayType) {
									string objectName = "BaseCard" + i.ToString () + "_btn";
									singlePlayerGameobject = GameObject.Find (objectName);
									singlePlayerGameobject.GetComponent<Button> ().interactable = false;

									objectName = "BaseCard" + i.ToString () + "_img";
									singlePlayerGameobject = GameObject.Find (objectName);
									singlePlayerGameobject.GetComponent<Image> ().color = temp;
								}
							}
							break;
						default:
							break;
						}
					}
				}
			}else if(!singleWin && singlePlayEnd){
				// A lost hand gets no more turns and is settled at once.
				SingleEndSet ();
			} else {
				SingleSequenceManager ();
			}
		}
	}

	/// <summary>
	/// Same hand redraw as PlayersCard, used on the single-hand path.
	/// </summary>
	public void SinglePlayersCard(){

		//Making all base cards visible
		singlePlayerGameobject = GameObject.Find( "BaseCard1_img" );
		Color temp = singlePlayerGameobject.GetComponent<Image> ().color;
		temp.a = 1f; 
		for (int i = 1; i < 9; i++) {
			string objectName = "BaseCard" + i.ToString () + "_img";
			singlePlayerGameobject = GameObject.Find( objectName );
			singlePlayerGameobject.GetComponent<Image>().color = temp;
		}

		// Calling animations
		int cardsInPlayer = 0;
		for (int i = 0; i < 8; i++) {
			if (PlayersCardDeck.playerCard [0, i] < 33) {
				cardsInPlayer++;
			}
		}
		switch (cardsInPlayer) {
		case 8:
			for (int i = 1; i < 9; i++) {
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 1] - 1);
			}
			singlePlayerController.CardsInHand8 ();
			break;
		case 7:
			for (int i = 1; i < 8; i++) {
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 1] - 1);
			}
			singlePlayerController.CardsInHand7 ();
			break;
		case 6:
			for (int i = 2; i < 8; i++) {
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 2] - 1);
			}
			singlePlayerController.CardsInHand6 ();
			break;
		case 5:
			for (int i = 2; i < 7; i++) {
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 2] - 1);
			}
			singlePlayerController.CardsInHand5 ();
			break;
		case 4:
			for (int i = 3; i < 7; i++) {
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 3] - 1);
			}
			singlePlayerController.CardsInHand4 ();
			break;
		case 3:
			for (int i = 3; i < 6; i++) {
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 3] - 1);
			}
			singlePlayerController.CardsInHand3 ();
			break;
		case 2:
			for (int i = 4; i < 6; i++) {
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 4] - 1);
			}
			singlePlayerController.CardsInHand2 ();
			break;
		case 1:
			for (int i = 4; i < 5; i++) {
				singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard [0, i - 4] - 1);
			}
			singlePlayerController.CardsInHand1 ();
			break;
		default:
			singlePlayerController.CardsInHand0 ();
			break;
		}
	}

	/// <summary>
	/// Single-hand version of PlayersPlay. It maps the clicked slot to a hand index with the same
	/// offsets, records and shows the card, and stores its group in currentPlayType before removing
	/// it and continuing with SingleManage.
	/// </summary>
	public void SinglePlayersPlay(int cardIndex){
		/// By an event in this player, users trigger. Pass the info to update the Session
		int cardsInPlayer = 0;
		for (int i = 0; i < 8; i++) {
			if (PlayersCardDeck.playerCard [0, i] < 33) {
				cardsInPlayer++;
			}
		}
		if (cardsInPlayer == 7 || cardsInPlayer == 8) {
			playerCardIndex = cardIndex;
		} else if (cardsInPlayer == 5 || cardsInPlayer == 6) {
			playerCardIndex = cardIndex -1;
		} else if (cardsInPlayer == 3 || cardsInPlayer == 4) {
			playerCardIndex = cardIndex -2;
		} else if (cardsInPlayer == 1 || cardsInPlayer == 2) {
			playerCardIndex = cardIndex - 3;

		}

		PlayManager.playTable[sequence, 0] = 0;
		PlayManager.playTable[sequence, 1] = PlayersCardDeck.playerCard [0, playerCardIndex];
		sequence++;

		singlePlayerController.CardOnTable0 (PlayersCardDeck.playerCard [0, playerCardIndex] - 1);
		// The group is taken before the slot is overwritten with 33, which would give group 4.
		if (((PlayersCardDeck.playerCard [0, playerCardIndex] - 1) / 8) != currentPlayType) {
			currentPlayType = ((PlayersCardDeck.playerCard [0, playerCardIndex] - 1) / 8);
		}



		PlayersCardDeck.playerCard [0,playerCardIndex] = 33;
		playersCardDeck.reArrangeDeckAgain(0);


		for (int i = 1; i < 9; i++){
			singlePlayerController.ChangeBaseCard (i, PlayersCardDeck.playerCard[0,i - 1] - 1);
		}
		PlayersCard ();
		for (int i = 1; i < 9; i++) {
			string btnName = "BaseCard" + i.ToString () + "_btn";
			singlePlayerGameobject = GameObject.Find (btnName);
			singlePlayerGameobject.GetComponent<Button> ().interactable = false;
		}

		//call coroutine
		StartCoroutine(SingleManage ());
	}

	/// <summary>
	/// Scores a single hand as a flat +3 or -3 to OurPoint, clamped to -6..6; TheirPoint is only
	/// redisplayed. For example, OurPoint 4 and a win gives 7, stored as 6, which ends the match as
	/// a victory. Reaching -6 ends it as a defeat, and anything else shows the single-hand result
	/// panel.
	/// </summary>
	public void SingleEndSet(){

		/// Assesing different situation and providing necessary action at the end of 8 hands.

		if (singleWin) {
			audioController.PlayEndTurnWinSound ();
			singlePlayerGameobject = GameObject.Find ("SingleHandVer_txt");
			singlePlayerGameobject.GetComponent<Text> ().text = "You Won";
			int point = PlayerPrefs.GetInt ("OurPoint");
			point = point + 3;
			if (point > 6) {
				point = 6;

			}
			PlayerPrefs.SetInt ("OurPoint", point);  //Skipping database operation for single player
		} else {
			audioController.PlayEndTurnLoseSound ();
			singlePlayerGameobject = GameObject.Find ("SingleHandVer_txt");
			singlePlayerGameobject.GetComponent<Text> ().text = "You Lose";
			int point = PlayerPrefs.GetInt ("OurPoint");
			point = point - 3;
			if (point < -6) {
				point = -6;
			}
			PlayerPrefs.SetInt ("OurPoint", point);  //Skipping database operation for single player
		}

		int ourPoint = PlayerPrefs.GetInt ("OurPoint");
		singlePlayerController.OurPoint (ourPoint);
		int theirPoint = PlayerPrefs.GetInt ("TheirPoint");
		singlePlayerController.TheirPoint (theirPoint);

		// Only OurPoint is tested here, since a single hand never changes TheirPoint.
		if (PlayerPrefs.GetInt ("OurPoint") == 6) {
			int endCoin = 0;
			int endTrophy = 0;
			history.SetNewHistory ("Offline", "Victory", "Red Set", endCoin.ToString(), endTrophy.ToString(), System.DateTime.Now.ToString());
			singlePlayerGameobject = GameObject.Find ("WinOrLose_txt");
			singlePlayerGameobject.GetComponent<Text> ().text = "You Win!";
			singlePlayerGameobject = GameObject.Find ("FinalCoin_txt");
			singlePlayerGameobject.GetComponent<Text> ().text = "0";
			singlePlayerGameobject = GameObject.Find ("FinalTrophy_txt");
			singlePlayerGameobject.GetComponent<Text> ().text = "0";
			audioController.PlayGameOverWinSound ();
			singlePlayerController.WinOrLoseOn ();
		} else if (PlayerPrefs.GetInt ("OurPoint") == -6) {
			int endCoin = 0;
			int endTrophy = 0;
			history.SetNewHistory ("Offline", "Defeat", "Black Set", endCoin.ToString(), endTrophy.ToString(), System.DateTime.Now.ToString());
			singlePlayerGameobject = GameObject.Find ("WinOrLose_txt");
			singlePlayerGameobject.GetComponent<Text> ().text = "You Lose!";
			singlePlayerGameobject = GameObject.Find ("FinalCoin_txt");
			singlePlayerGameobject.GetComponent<Text> ().text = "0";
			singlePlayerGameobject = GameObject.Find ("FinalTrophy_txt");
			singlePlayerGameobject.GetComponent<Text> ().text = "0";
			audioController.PlayGameOverLoseSound ();
			singlePlayerController.WinOrLoseOn ();
		} else {
			singlePlayerController.SingleResultOn ();
		}

		roundCounter++;
		if (roundCounter >= 2) {
			roundCounter = 0;
			CallForAdd ();
		}
	}

	/// <summary>
	/// Full reset when leaving mid-match. It clears the static round state here and in PlayManager
	/// and BidManager, re-enables the bid buttons, sets both stored match points to 0 and turns
	/// every scene panel off.
	/// </summary>
	public void HomeButtonYes(){
		/// Manages Bug if player left the activity in the middle. Sets very thing from Zero.


		singlePlayCheck = false;
		firstShuffle = true;
		sequence = 0;
		endSequence = 0;
		trumpShown = false;
		currentPlayType = -1;
		singleWin = false;
		singlePlayEnd = false;
		PlayManager.isTrumpShown = false;
		BidManager.setRedouble = false;
		BidManager.setDouble = false;
		allPass = 0;
		PlayManager.totalPointPos = 0;
		PlayManager.totalPointNeg = 0;
		PlayManager.pairTriggered = false;
		PlayManager.tempDeckIndexer = 0;
		for (int i = 16; i <= 28; i++) {
			singlePlayerGameobject = GameObject.Find ("" + i);
			string btnName = i.ToString () + "_btn";
			singlePlayerGameobject = GameObject.Find (btnName);
			singlePlayerGameobject.GetComponent<Button> ().interactable = true;
		}
		singlePlayerController.TrumpBack ();
		PlayerPrefs.SetInt ("OurPoint", 0);
		PlayerPrefs.SetInt ("TheirPoint", 0);
		singlePlayerController.AllBidValueOff ();
		singlePlayerController.AllCardOff ();
		singlePlayerController.PlayersAllAnimationOff ();
		singlePlayerController.EverythingOFF ();
	}

	/// <summary>
	/// Requests an interstitial from the shared _AdMob instance and asks it to show it straight
	/// away.
	/// </summary>
	public void CallForAdd(){
		_AdMob.instance.RequestInterstitial();
		_AdMob.instance.ShowInterstitial();
	}
}
