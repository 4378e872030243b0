/*
 * Runs a four-seat trick-taking round against three computer seats: shuffle and deal four cards
 * each, an auction, an optional double and redouble, the last four cards, an optional single hand,
 * eight tricks, then scoring into the OurPoint and TheirPoint values kept in PlayerPrefs. Seat 0
 * is the local player, and the sides are seats 0 with 2 and seats 1 with 3. Control moves through
 * chained calls and coroutines whose delays pace the computer seats. The local player's choices
 * arrive through public methods, and Update forces a default after 30 seconds. State is shared
 * through this object's fields and the static fields of PlayersCardDeck, PlayManager, BidManager
 * and PlayerTurn.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity calls Start once and Update every frame. The public script references below are never
/// looked up in code, so each must be assigned in the Inspector before play.
/// </summary>
public class Multiplayer : MonoBehaviour {
	//a Game Object
	GameObject multiplayerGameobject;

	//scripts
	public _playerInfo playerInfo;
	public AudioController audioController;	//access to the AudioController script
	public _multiplayerController multiplayerController;
	public Shuffling shuffling;
	public PlayerTurn playerTurn;	//access to the PlayerTurn script
	public GiveCard giveCard;
	public PlayersCardDeck playersCardDeck;
	public BidManager bidManager;
	public PlayManager playManager;
	public History history;
	public _errorScript errorScript;

	//Global Variables
	private int player1Bid;
	private int player1Trump;
	private int player2Bid;
	private int player2Trump;
	private int player3Bid;
	private int player3Trump;
	
	/// <summary>
	/// Seconds the local player has spent on the pending decision. Update adds frame time only
	/// while playerPlaying is true, and every handler for a local action sets it back to 0.
	/// </summary>
	private float time;	//handles time out
	/// <summary>
	/// True while the game waits on the local player; the 30-second timeout in Update runs only in
	/// this state.
	/// </summary>
	private bool playerPlaying;
	/// <summary>
	/// Names the pending decision: "bidding", "doubleCall", "redoubleCall", "singlePlay",
	/// "PlayersPlay" or "PlayersPlaySingle". Update switches on these exact strings, so a new state
	/// needs a matching case there or it never times out.
	/// </summary>
	private string currentState;
	/// <summary>
	/// Reward strings filled in when a set ends; StartNewSet writes them into the final labels
	/// again.
	/// </summary>
	private string EndCoin;
	private string EndTrophy;
	/// <summary>
	/// Counts scored rounds. Every second one triggers CallForAdd and resets the counter to 0.
	/// </summary>
	private int roundCounter;
	
	/// <summary>
	/// Highest call so far in the auction. 16 is both the opening value and the value restored when
	/// an auction ends.
	/// </summary>
	public int currentCall = 16;
	/// <summary>
	/// Seat that acted just before the current one. 5 marks an auction where nobody has acted yet,
	/// and -1 marks that the opening seat passed; the routing in each XCallAnim treats both through
	/// its default branches.
	/// </summary>
	public int previousCaller = 5;
	/// <summary>
	/// Seat holding currentCall; EndCallSystem copies it to BidManager.callOwner.
	/// </summary>
	public int callOwner;
	/// <summary>
	/// Bid offered by the seat now acting. For a computer seat it is that seat's stored top bid;
	/// for seat 0 it is whatever was set before Player0Call, and Update sets it to 0 on timeout.
	/// </summary>
	public int currentCallerBid;
	/// <summary>
	/// True while the acting seat calls and false when it passes. The XCallAnim coroutines read it
	/// after their delay to choose between showing the call or "Pass" and to pick the next seat.
	/// </summary>
	public bool currentCaller = true;
	/// <summary>
	/// Seat allowed to match currentCall rather than beat it. When that seat passes, the right
	/// moves to previousCaller, the seat that challenged it.
	/// </summary>
	public int firstCaller;
	/// <summary>
	/// True until the first seat of an auction has acted; that seat may open at 16 by matching.
	/// </summary>
	public bool firstCall = true;
	/// <summary>
	/// Set to 4 when every seat has passed, which makes EndCallSystem reset the auction instead of
	/// naming an owner.
	/// </summary>
	public int allPass;
	
	//player status
	public bool player0Pass;
	public bool player1Pass;
	public bool player2Pass;
	public bool player3Pass;
	
	//Global Variables
	public static int turnOfPlayer;
	/// <summary>
	/// Card value (1..32) chosen for a computer seat; ChangeSprite and SingleChangeSprite place it
	/// on the table after their delay.
	/// </summary>
	public static int cardToPlay;
	/// <summary>
	/// Index into seat 0's row of PlayersCardDeck.playerCard for the card just played, derived from
	/// a slot position in PlayersPlay or SinglePlayersPlay.
	/// </summary>
	public static int playerCardIndex; 
	
	//Shuffle
	public static bool firstShuffle = true;
	/// <summary>
	/// Deck order handed to Shuffling before it shuffles: 32 entries holding card values 1..32.
	/// </summary>
	public static int [] cardForShuffle = new int [32];
	/// <summary>
	/// Shuffled order read back from Shuffling, then handed to GiveCard for dealing.
	/// </summary>
	public static int [] cardAfterShuffle = new int [32];

	//Play
	public static bool singlePlayCheck = false;
	/// <summary>
	/// Cards already on the table in the current trick. A normal trick ends at 4 and a single-hand
	/// trick at 3; the value also selects the PlayManager.playTable row for the next card.
	/// </summary>
	public static int sequence = 0;
	/// <summary>
	/// Completed tricks this round; 8 ends the round.
	/// </summary>
	public static int endSequence = 0;
	/// <summary>
	/// Group index ((card-1)/8) of the card seat 0 last played in a single hand; -1 means none yet.
	/// </summary>
	public static int currentPlayType = -1;
	/// <summary>
	/// Local mirror of PlayManager.isTrumpShown, so SequenceManager runs its reveal steps only once
	/// per round.
	/// </summary>
	public static bool trumpShown = false;
	/// <summary>
	/// Outcome of a single hand, read by SingleEndSet.
	/// </summary>
	public static bool singleWin = true;
	/// <summary>
	/// Set when a computer seat wins a trick in a single hand, which ends the hand as lost.
	/// </summary>
	public static bool singlePlayEnd = false;
	
	/// <summary>
	/// Applies the menu's music setting, sets both sides' scores in PlayerPrefs to 0, and disables
	/// the trump button before any deal. ConnectToGroup repeats the same reset before it deals.
	/// </summary>
	void Start () {
		//Turn On/Off Audio
		if(Menu.Music == false) {
			audioController.MuteAudio();
		}
		else 
		{
			audioController.ResumeAudio();
		}
		
		playerTurn.MakeGlobalTurn();
		PlayerPrefs.SetInt("OurPoint", 0);
		PlayerPrefs.SetInt("TheirPoint", 0);

		multiplayerGameobject = GameObject.Find("TrumpCard_img");
		multiplayerGameobject.GetComponent<Button>().interactable = false;
	}

	/// <summary>
	/// Enforces the 30-second limit on the local player's decisions. Each case clears playerPlaying
	/// and time before acting, so the same timeout cannot fire again on the next frame. It then
	/// takes a default: bid 0, decline double or redouble and deal on, decline the single hand, or
	/// play a fixed slot.
	/// </summary>
	void Update() {
		if(playerPlaying) {
			time += Time.deltaTime;
			if(time >= 30) {
				switch(currentState) {
					case "bidding":
						playerPlaying = false;
						// A bid of 0 is below every possible call (the minimum is 16), so
						// Player0Call treats it as a pass.
						currentCallerBid = 0;
						multiplayerController.PlayersAllAnimationOff();
						multiplayerController.SetBidOff ();
						time = 0;
						Player0Call();
						break;
					case "doubleCall":
						playerPlaying = false;
						BidManager.setDouble = false;
						multiplayerController.PlayersAllAnimationOff();
						multiplayerController.SetDoubleOff();
						time = 0;
						// Declining the double or redouble means dealing the last four cards with
						// the flag left false.
						GiveLastFourCards ();
						break;
					case "redoubleCall":
						playerPlaying = false;
						BidManager.setRedouble = false;
						multiplayerController.PlayersAllAnimationOff();
						multiplayerController.SetRedoubleOff();
						time = 0;
						GiveLastFourCards ();	
						break;
					case "singlePlay":
						playerPlaying = false;
						multiplayerController.PlayersAllAnimationOff();
						multiplayerController.SinglePlayOff();
						time = 0;
						// Declining the single hand goes straight to normal play through
						// StartGamePlay.
						StartGamePlay ();
						break;
					case "PlayersPlay":
						playerPlaying = false;
						multiplayerController.PlayersAllAnimationOff();
						time = 0;
						// Plays zero-based slot 3. PlayersPlay maps it by how many cards are held:
						// 8 cards gives hand index 3, and 2 cards gives index 0.
						PlayersPlay (3);
						break;
					case "PlayersPlaySingle":
						playerPlaying = false;
						multiplayerController.PlayersAllAnimationOff();
						time = 0;
						SinglePlayersPlay (5);
						break;
				}
			}
		}
	}

	/// <summary>
	/// Asks the server's online endpoint (the master link plus ".php/online") for its "status"
	/// field and returns it as a string. Callers compare the result with "ok" and raise the error
	/// popup otherwise, but they go on with their own steps whatever the answer.
	/// </summary>
	public string CheckConnection () {
		_Connector.Client testConnection = new _Connector.Client ();
		testConnection.uri = playerInfo.GetMasterLink() + ".php/online";
		testConnection.Encode ();
		testConnection.Connection ();
		string connection = testConnection.Result("status");
		Debug.Log (connection);
		return connection;
	}

	public void CallError () {
		errorScript.ConnectionErrorAnimationOn ();
	}
	
	/// <summary>
	/// Entry point of a networked table. It fills the other three seats' names and trophy icons
	/// from _playerInfo, resets both scores to 0, disables the trump button, then deals through
	/// Shuffle.
	/// </summary>
	public void ConnectToGroup () {
		//show names
		multiplayerGameobject = GameObject.Find("POpponentLeftName_txt");
		multiplayerGameobject.GetComponent<Text>().text = playerInfo.GetPlayer1Name();
		multiplayerGameobject = GameObject.Find("PAllyName_txt");
		multiplayerGameobject.GetComponent<Text>().text = playerInfo.GetPlayer2Name();
		multiplayerGameobject = GameObject.Find("POpponentRightName_txt");
		multiplayerGameobject.GetComponent<Text>().text = playerInfo.GetPlayer3Name();
		
		//show trophies
		multiplayerGameobject = GameObject.Find("POpponentLeftPosition_img");
		// Trophy values come back as strings and go through int.Parse, so a value that is not an
		// integer throws here, before any deal.
		multiplayerGameobject.GetComponent<Image>().sprite = playerInfo.GetTrophySprite(int.Parse(playerInfo.GetPlayer1Trophy()));
		multiplayerGameobject = GameObject.Find("PAllyPosition_img");
		multiplayerGameobject.GetComponent<Image>().sprite = playerInfo.GetTrophySprite(int.Parse(playerInfo.GetPlayer2Trophy()));
		multiplayerGameobject = GameObject.Find("POpponentRightPosition_img");
		multiplayerGameobject.GetComponent<Image>().sprite = playerInfo.GetTrophySprite(int.Parse(playerInfo.GetPlayer3Trophy()));
		
		//shuffle
		
		playerTurn.MakeGlobalTurn();
		PlayerPrefs.SetInt("OurPoint", 0);
		PlayerPrefs.SetInt("TheirPoint", 0);

		multiplayerGameobject = GameObject.Find("TrumpCard_img");
		multiplayerGameobject.GetComponent<Button>().interactable = false;
		
		Shuffle();
	}
	
	/// <summary>
	/// Starts a deal. It clears the table UI, the top caller label and the bid labels, reloads the
	/// score display from PlayerPrefs, builds and shuffles the deck, then deals four cards each.
	/// The on-screen trick points are reset to "0", but OurPoint and TheirPoint in PlayerPrefs are
	/// only read here, never cleared.
	/// </summary>
	public void Shuffle () {
		Debug.Log("Multiplayer Shuffle.....");

		audioController.PlayShuffleSound();

		multiplayerGameobject = GameObject.Find("TrumpCard_img");
		multiplayerGameobject.GetComponent<Button>().interactable = false;

		multiplayerController.HideAllCards();
		
		//call animation
		multiplayerController.CallShuffleAnimation();

		multiplayerGameobject = GameObject.Find("TopCaller_var");
		multiplayerGameobject.GetComponent<Text>().text = string.Empty;

		multiplayerGameobject = GameObject.Find("OuerPoint_ver");
		multiplayerGameobject.GetComponent<Text>().text = "0";
		multiplayerGameobject = GameObject.Find("TheirPoint_ver");
		multiplayerGameobject.GetComponent<Text>().text = "0";
		
		int ourPoint = PlayerPrefs.GetInt("OurPoint");
		multiplayerController.OurPoint(ourPoint);
		int theirPoint = PlayerPrefs.GetInt("TheirPoint");
		multiplayerController.TheirPoint(theirPoint);

		multiplayerController.PlayersAllAnimationOff();
		multiplayerController.AllBidValueOff();

		
		// The first deal, and any deal after firstShuffle is set again, uses the ordered deck
		// 1..32 with FirstShuffle. Otherwise the deck is the order held in PlayManager.tempDeck
		// from the last round. reSetTempDeck must come after the copy loop, because that loop
		// reads tempDeck.
		if(firstShuffle == true) {
			shuffling.ResizeDeckForShuffle();
			for(int i = 0; i < 32; i++) {
				cardForShuffle[i] = i + 1;
				shuffling.setShuffleDeck(i, cardForShuffle[i]);
			}
			firstShuffle = false;
			shuffling.FirstShuffle();
		}
		else {
			shuffling.ResizeDeckForShuffle();
			for(int i = 0; i < 32; i++) {
				cardForShuffle[i] = PlayManager.tempDeck[i];
				shuffling.setShuffleDeck(i, cardForShuffle[i]);
			}
			playManager.reSetTempDeck();
			shuffling.SecondShuffle();	
		}
		// Reads the shuffled order back entry by entry into the static array that
		// GiveFirstFourCards hands to GiveCard.
		for(int i = 0; i < 32; i++) {
			cardAfterShuffle[i] = shuffling.getDeck(i);
		}
		
		GiveFirstFourCards();
	}
	
	/// <summary>
	/// Deals four cards to every seat, sorts each hand with reArrangeDeck, and shows seat 0's four
	/// cards in the middle slots BaseCard3..6. Bidding starts only after the 3-second wait in
	/// GiveCardToBid.
	/// </summary>
	private void GiveFirstFourCards () {
		for(int i = 0; i < 32; i++) {
			giveCard.setDeck(i, cardAfterShuffle[i]);
		}
		giveCard.giveFirstFourCards();

		for(int i = 0; i < 4; i++) {
			playersCardDeck.reArrangeDeck(i);
		}
		//setting cards in hand (BaseCardcards)
		for (int i=3; i<7; i++) {
			// Slot i shows hand entry i-3. Card values are 1-based while ChangeBaseCard receives
			// card-1, so card 1 is passed as 0.
			multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-3]-1);
		}

		//show Cards
		multiplayerController.Show4Cards();

		StartCoroutine(GiveCardToBid());
	}
	
	IEnumerator GiveCardToBid() {
		yield return new WaitForSeconds(3.0f);
		Bid();
	}
	
	/// <summary>
	/// Computes every seat's top bid and trump through BidManager and stores them in
	/// PlayersCardDeck. It then opens the auction at PlayerTurn's global turn. Seat 0 opens by
	/// waiting for the UI; seats 1 to 3 start the chain of XCall and XCallAnim steps, which hands
	/// control back to seat 0 whenever it must answer.
	/// </summary>
	private void Bid () {
		for(int i = 0; i < 4; i++) {
			/*	i = 0 ... You
				i = 1 ... Right
				i = 2 ... Ally
				i = 3 ... Left	*/
			
			//	getting players deck and bidrange
			bidManager.getDeck(i);
			bidManager.getBidRange();
			// getDeck and getBidRange run once per seat, and the results are stored before the
			// next seat overwrites bidManager.maxBid and bidManager.trump.
			playersCardDeck.setPlayerBid(i,bidManager.maxBid, bidManager.trump);
		}

		//Check Double and Redouble
		bidManager.Double();
		bidManager.ReDouble ();

		//Extra Check for 10, 11
		int ownPoint = PlayerPrefs.GetInt("OurPoint");
		int oppPoint = PlayerPrefs.GetInt ("TheirPoint");
		if(oppPoint == 4 && ownPoint > -4) {
			PlayersCardDeck.playerBid[1,0] = 22;
			PlayersCardDeck.playerBid[3,0] = 22;
		} 
		else if (oppPoint == 5 && ownPoint > -4) {
			PlayersCardDeck.playerBid[1,0] = 24;
			PlayersCardDeck.playerBid[3,0] = 24;
		}

		//first caller
		if(playerTurn.getGlobalTurn() == 0) {
			playerPlaying = true;
			currentState = "bidding";
			multiplayerController.PlayerPlaying();
			multiplayerController.ShowBid();
			firstCaller = 0;
			previousCaller = 5;
		}
		else if(playerTurn.getGlobalTurn() == 1) {
			firstCaller = 1;
			previousCaller = 5;
			Player1Call();
		}
		else if(playerTurn.getGlobalTurn() == 2) {
			firstCaller = 2;
			previousCaller = 5;
			Player2Call();
		}
		else if(playerTurn.getGlobalTurn() == 3) {
			firstCaller = 3;
			previousCaller = 5;
			Player3Call();
		}
	}
	
	/// <summary>
	/// Handles seat 0's bid, taken from currentCallerBid. The opening seat and the firstCaller seat
	/// may match currentCall (&gt;=); any other seat must exceed it (&gt;). Unlike the computer
	/// seats, which raise by one, seat 0's bid replaces currentCall outright. For example, with
	/// currentCall 18 and firstCaller 1, a bid of 18 is a pass and 20 makes seat 0 the owner at 20.
	/// </summary>
	public void Player0Call () {
		playerPlaying = false;
		time = 0;
		
		if (CheckConnection() != "ok") {
			CallError ();
		}
		
		if(firstCall == true) {
			firstCall = false;
			
			if(currentCallerBid >= currentCall) {
				callOwner = 0;
				currentCall = currentCallerBid;
				StartCoroutine(Player0CallAnim());
			}
			else {
				// Opening pass: seat 1 gets the right to match, and previousCaller -1 tells
				// Player0CallAnim to hand over to seat 1.
				currentCaller = false;
				firstCaller = 1;
				previousCaller = -1;
				StartCoroutine(Player0CallAnim());
			}
		}
		else {
			if(firstCaller == 0) {
				if(currentCallerBid >= currentCall) {
					callOwner = 0;
					currentCall = currentCallerBid;
					StartCoroutine(Player0CallAnim());
				}
				else {
					currentCaller = false;
					// The matching seat gave up, so the seat that challenged it (previousCaller)
					// now may match.
					firstCaller = previousCaller;
					StartCoroutine(Player0CallAnim());
				}
			}
			else if(currentCallerBid > currentCall) {
				callOwner = 0;
				currentCall = currentCallerBid;
				StartCoroutine(Player0CallAnim());
			}
			else {
				currentCaller = false;
				StartCoroutine(Player0CallAnim());
			}
		}
	}
	
	/// <summary>
	/// Routes the auction after seat 0 acts, on a later frame because of the short yield. On a
	/// call, the turn goes back to the seat that acted before, so two seats keep answering each
	/// other until one passes; with no earlier seat recorded, it goes to seat 1. On a pass, seat 0
	/// is marked passed and the next seat that has not passed is chosen from previousCaller.
	/// </summary>
	IEnumerator Player0CallAnim() {
		yield return new WaitForSeconds(0.01f);
		
		if(currentCaller == true) {
			//if all others passes till player zero then game ends, and player0 become callOwner
			if(player1Pass == true && player2Pass == true && player3Pass == true) {
				EndCallSystem();
			}
			else if(previousCaller == 1) {
				previousCaller = 0;
				Player1Call();
			}
			else if(previousCaller == 2) {
				previousCaller = 0;
				Player2Call();
			}
			else if(previousCaller == 3) {
				previousCaller = 0;
				Player3Call();
			}
			else {
				previousCaller = 0;
				Player1Call();
			}
		}
		else { 
			player0Pass = true;
			if(player1Pass == true && player2Pass == true && player3Pass == true) {
				// All four have passed: allPass 4 makes EndCallSystem reset the auction and set up
				// an ordered redeal.
				allPass = 4;
				EndCallSystem();
			}
			else if(previousCaller == 1 && player2Pass == false) {
				currentCaller = true;
				Player2Call();
			}
			else if(previousCaller == 2 && player1Pass == false) {
				currentCaller = true;
				Player1Call();
			}
			else if(previousCaller == 2 && player3Pass == false) {
				currentCaller = true;
				Player3Call();
			}
			else if(previousCaller == 3 && player1Pass == false) {
				currentCaller = true;
				Player1Call();
			}
			else if(previousCaller == -1) {
				currentCaller = true;
				Player1Call();
			}
			else {
				EndCallSystem();
			}
		}
	}
	
	/// <summary>
	/// Computer seat 1's turn. It passes outright when seat 3 acted just before and seat 1's stored
	/// bid is not above seat 3's, for example 20 against 22. Otherwise it follows Player0Call's
	/// match-or-exceed rule. As opener or matching seat it takes the call at the current value;
	/// when exceeding, it raises currentCall by one, so 18 with a stored bid of 23 becomes 19.
	/// </summary>
	public void Player1Call () {
		multiplayerController.OpponentRightPlaying ();
		currentCallerBid = playersCardDeck.getPlayerBid (1);
		
		if(previousCaller == 3 && PlayersCardDeck.playerBid[1,0] <= PlayersCardDeck.playerBid[3,0])
		{
			currentCaller = false;
			StartCoroutine (Player1CallAnim());
		}
		else if(firstCall == true) {
			firstCall = false;
		
			if(currentCallerBid >= currentCall) {
				callOwner = 1;
				StartCoroutine(Player1CallAnim());
			}
			else {
				currentCaller = false;
				firstCaller = 2;
				previousCaller = -1;
				StartCoroutine(Player1CallAnim());
			}
		}
		else {
			if(firstCaller == 1) {
				if(currentCallerBid >= currentCall) {
					callOwner = 1;
					StartCoroutine(Player1CallAnim());
				}
				else {
					currentCaller = false;
					firstCaller = previousCaller;
					StartCoroutine(Player1CallAnim());
				}
			}
			else if(currentCallerBid > currentCall) {
				callOwner = 1;
				currentCall++;
				StartCoroutine(Player1CallAnim());
			}
			else {
				currentCaller = false;
				StartCoroutine(Player1CallAnim());
			}
		}
	}
	
	/// <summary>
	/// Shows seat 1's call or "Pass" after the pause, then chooses the next seat. Before handing
	/// the turn to seat 0, it disables the bid buttons seat 0 may not use. If seat 0 is firstCaller
	/// it may match, so only buttons below currentCall are disabled (19 disables 16..18); otherwise
	/// 16 through currentCall are disabled, so seat 0 must exceed.
	/// </summary>
	IEnumerator Player1CallAnim() {
		// A random pause of 2.5 to 10 seconds paces the computer seat before its choice is shown.
		float timeCount = Random.Range(2.5f, 10f);
		yield return new WaitForSeconds(timeCount);
		multiplayerController.PlayersAllAnimationOff ();
		
		if(currentCaller == true) {
			multiplayerController.OpponentRightBidValue(currentCall.ToString());
			
			if(player0Pass == true && player2Pass == true && player3Pass == true) {
				EndCallSystem();
			}
			else if(previousCaller == 0) {
				previousCaller = 1;
				if(firstCaller == 0) {
					for(int i = 16; i < currentCall; i++) {
						string btnName = i.ToString() + "_btn";
						multiplayerGameobject = GameObject.Find(btnName);
						multiplayerGameobject.GetComponent<Button>().interactable = false;
					}
				}
				else {
					for(int i = 16; i <= currentCall; i++) {
						multiplayerGameobject = GameObject.Find(i.ToString());
						string btnName = i.ToString() + "_btn";
						multiplayerGameobject = GameObject.Find(btnName);
						multiplayerGameobject.GetComponent<Button>().interactable = false;
					}
				}
				playerPlaying = true;
				currentState = "bidding";
				multiplayerController.PlayerPlaying();
				multiplayerController.ShowBid();
			}
			else if(previousCaller == 2) {
				previousCaller = 1;
				Player2Call();
			}
			else if(previousCaller == 3) {
				previousCaller = 1;
				Player3Call();
			}
			else {
				previousCaller = 1;
				Player2Call();
			}
		}
		else {	
			multiplayerController.OpponentRightBidValue("Pass");
			player1Pass = true;
			if(player0Pass == true && player2Pass == true && player3Pass == true) {
				allPass = 4;
				EndCallSystem();
			}
			else if(previousCaller == 0 && player2Pass == false) {
				currentCaller = true;
				Player2Call();
			}
			else if(previousCaller == 2 && player3Pass == false) {
				currentCaller = true;
				Player3Call();
			}
			else if(previousCaller == 3 && player0Pass == false) {
				currentCaller = true;
				if(firstCaller == 0) {
					for(int i = 16; i < currentCall; i++) {
						string btnName = i.ToString() + "_btn";
						multiplayerGameobject = GameObject.Find(btnName);
						multiplayerGameobject.GetComponent<Button>().interactable = false;
					}
				}
				else {
					for(int i = 16; i <= currentCall; i++) {
						string btnName = i.ToString() + "_btn";
						multiplayerGameobject = GameObject.Find(btnName);
						multiplayerGameobject.GetComponent<Button>().interactable = false;
					}
				}
				playerPlaying = true;
				currentState = "bidding";
				multiplayerController.PlayerPlaying();
				multiplayerController.ShowBid();
			}
			else if(previousCaller == 3 && player2Pass == false) {
				currentCaller = true;
				Player2Call();
			}
			else if(previousCaller == -1) {
				currentCaller = true;
				Player2Call();
			}
			else {
				EndCallSystem();
			}
		}
	}
	
	/// <summary>
	/// Seat 2, on seat 0's side, bids from its stored top bid under the same rules as seat 1. It
	/// skips the check that seats 1 and 3 apply against each other's stored bid.
	/// </summary>
	public void Player2Call () {
		multiplayerController.AllyPlaying ();
		currentCallerBid = playersCardDeck.getPlayerBid (2);
		
		if(firstCall == true) {
			firstCall = false;
			
			if(currentCallerBid >= currentCall) {
				callOwner = 2;
				StartCoroutine(Player2CallAnim());
			}
			else {
				currentCaller = false;
				firstCaller = 3;
				previousCaller = -1;
				StartCoroutine(Player2CallAnim());
			}
		}
		else {
			if(firstCaller == 2) {
				if(currentCallerBid >= currentCall) {
					callOwner = 2;
					StartCoroutine(Player2CallAnim());
				}
				else {
					currentCaller = false;
					firstCaller = previousCaller;
					StartCoroutine(Player2CallAnim());
				}
			}
			else if(currentCallerBid > currentCall) {
				callOwner = 2;
				// Exceeding always raises by exactly one, never straight to the stored bid, so a
				// stored bid of 25 over a call of 18 only reaches 19 on this turn.
				currentCall++;
				StartCoroutine(Player2CallAnim());
			}
			else {
				currentCaller = false;
				StartCoroutine(Player2CallAnim());
			}
		}
	}
	
	/// <summary>
	/// Same pacing and routing as Player1CallAnim from seat 2's position. With no earlier seat
	/// recorded, a call hands the turn to seat 3.
	/// </summary>
	IEnumerator Player2CallAnim() {
		float timeCount = Random.Range(2.5f, 10f);
		yield return new WaitForSeconds(timeCount);
		multiplayerController.PlayersAllAnimationOff ();
		
		if(currentCaller == true) {
			multiplayerController.AllyBidValue(currentCall.ToString());
			
			if(player0Pass == true && player1Pass == true && player3Pass == true) {
				EndCallSystem();
			}
			else if(previousCaller == 0) {
				previousCaller = 2;
				if(firstCaller == 0) {
					for(int i = 16; i < currentCall; i++) {
						string btnName = i.ToString() + "_btn";
						multiplayerGameobject = GameObject.Find(btnName);
						multiplayerGameobject.GetComponent<Button>().interactable = false;
					}
				}
				else {
					for(int i = 16; i <= currentCall; i++) {
						string btnName = i.ToString() + "_btn";
						multiplayerGameobject = GameObject.Find(btnName);
						multiplayerGameobject.GetComponent<Button>().interactable = false;
					}
				}
				playerPlaying = true;
				currentState = "bidding";
				multiplayerController.PlayerPlaying();
				multiplayerController.ShowBid();
			}
			else if(previousCaller == 1) {
				previousCaller = 2;
				Player1Call();
			}
			else if(previousCaller == 3) {
				previousCaller = 2;
				Player3Call();
			}
			else {
				previousCaller = 2;
				Player3Call();
			}
		}
		else {	
			multiplayerController.AllyBidValue("Pass");
			player2Pass = true;
			if(player0Pass == true && player1Pass == true && player3Pass == true) {
				allPass = 4;
				EndCallSystem();
			}
			else if(previousCaller == 0 && player1Pass == false) {
				currentCaller = true;
				Player1Call();
			}
			else if(previousCaller == 0 && player3Pass == false) {
				currentCaller = true;
				Player3Call();
			}
			else if(previousCaller == 1 && player3Pass == false) {
				currentCaller = true;
				Player3Call();
			}
			else if(previousCaller == 3 && player0Pass == false) {
				currentCaller = true;
				if(firstCaller == 0) {
					for(int i = 16; i < currentCall; i++) {
						string btnName = i.ToString() + "_btn";
						multiplayerGameobject = GameObject.Find(btnName);
						multiplayerGameobject.GetComponent<Button>().interactable = false;
					}
				}
				else {
					for(int i = 16; i <= currentCall; i++) {
						string btnName = i.ToString() + "_btn";
						multiplayerGameobject = GameObject.Find(btnName);
						multiplayerGameobject.GetComponent<Button>().interactable = false;
					}
				}
				playerPlaying = true;
				currentState = "bidding";
				multiplayerController.PlayerPlaying();
				multiplayerController.ShowBid();
			}
			else if(previousCaller == -1) {
				currentCaller = true;
				Player3Call();
			}
			else {
				EndCallSystem();
			}
		}
	}
	
	/// <summary>
	/// Mirror of Player1Call for seat 3: it passes outright when seat 1 acted just before and seat
	/// 3's stored bid is not above seat 1's. An opening pass here gives the right to match to seat
	/// 0, the next seat after 3.
	/// </summary>
	public void Player3Call () {
		multiplayerController.OpponentLeftPlaying();
		currentCallerBid = playersCardDeck.getPlayerBid (3);
		
		if(previousCaller == 1 && PlayersCardDeck.playerBid[3,0] <= PlayersCardDeck.playerBid[1,0])
		{
			currentCaller = false;
			StartCoroutine(Player3CallAnim());
		}
		else if(firstCall == true) {
			firstCall = false;
			
			if(currentCallerBid >= currentCall) {
				callOwner = 3;
				StartCoroutine(Player3CallAnim());
			}
			else {
				currentCaller = false;
				firstCaller = 0;
				previousCaller = -1;
				StartCoroutine(Player3CallAnim());
			}
		}
		else {
			if(firstCaller == 3) {
				if(currentCallerBid >= currentCall) {
					callOwner = 3;
					StartCoroutine(Player3CallAnim());
				}
				else {
					currentCaller = false;
					firstCaller = previousCaller;
					StartCoroutine(Player3CallAnim());
				}
			}
			else if(currentCallerBid > currentCall) {
				callOwner = 3;
				currentCall++;
				StartCoroutine(Player3CallAnim());
			}
			else {
				currentCaller = false;
				StartCoroutine(Player3CallAnim());
			}
		}
	}
	
	/// <summary>
	/// Seat 3 is last in the 0-1-2-3 order, so after a call with no earlier seat recorded it hands
	/// the turn to seat 0. It applies the same button disabling as the branch where seat 0 called
	/// just before.
	/// </summary>
	IEnumerator Player3CallAnim() {
		float timeCount = Random.Range(2.5f, 10f);
		yield return new WaitForSeconds(timeCount);
		multiplayerController.PlayersAllAnimationOff ();
		if(currentCaller == true) {
			multiplayerController.OpponentLeftBidValue(currentCall.ToString());

			if(player0Pass == true && player1Pass == true && player2Pass == true) {
				EndCallSystem();
			}
			else if(previousCaller == 0) {
				previousCaller = 3;
				if(firstCaller == 0) {
					for(int i = 16; i < currentCall; i++) {
						string btnName = i.ToString() + "_btn";
						multiplayerGameobject = GameObject.Find(btnName);
						multiplayerGameobject.GetComponent<Button>().interactable = false;
					}
				}
				else {
					for(int i = 16; i <= currentCall; i++) {
						string btnName = i.ToString() + "_btn";
						multiplayerGameobject = GameObject.Find(btnName);
						multiplayerGameobject.GetComponent<Button>().interactable = false;
					}
				}
				playerPlaying = true;
				currentState = "bidding";
				multiplayerController.PlayerPlaying();
				multiplayerController.ShowBid();
			}
			else if(previousCaller == 1) {
				previousCaller = 3;
				Player1Call();
			}
			else if(previousCaller == 2) {
				previousCaller = 3;
				Player2Call();
			}
			else {
				previousCaller = 3;
				if(firstCaller == 0) {
					for(int i = 16; i < currentCall; i++) {
						string btnName = i.ToString() + "_btn";
						multiplayerGameobject = GameObject.Find(btnName);
						multiplayerGameobject.GetComponent<Button>().interactable = false;
					}
				}
				else {
					for(int i = 16; i <= currentCall; i++) {
						string btnName = i.ToString() + "_btn";
						multiplayerGameobject = GameObject.Find(btnName);
						multiplayerGameobject.GetComponent<Button>().interactable = false;
					}
				}
				playerPlaying = true;
				currentState = "bidding";
				multiplayerController.PlayerPlaying();
				multiplayerController.ShowBid();
			}
		}
		else {	
			multiplayerController.OpponentLeftBidValue("Pass");
			player3Pass = true;
			if(player0Pass == true && player1Pass == true && player2Pass == true) {
				allPass = 4;
				EndCallSystem();
			}
			else if(previousCaller == 0 && player1Pass == false) {
				currentCaller = true;
				Player1Call();
			}
			else if(previousCaller == 1 && player0Pass == false) {
				currentCaller = true;
				if(firstCaller == 0) {
					for(int i = 16; i < currentCall; i++) {
						string btnName = i.ToString() + "_btn";
						multiplayerGameobject = GameObject.Find(btnName);
						multiplayerGameobject.GetComponent<Button>().interactable = false;
					}
				}
				else {
					for(int i = 16; i <= currentCall; i++) {
						multiplayerGameobject = GameObject.Find(i.ToString());
						string btnName = i.ToString() + "_btn";
						multiplayerGameobject = GameObject.Find(btnName);
						multiplayerGameobject.GetComponent<Button>().interactable = false;
					}
				}
				playerPlaying = true;
				currentState = "bidding";
				multiplayerController.PlayerPlaying();
				multiplayerController.ShowBid();
			}
			else if(previousCaller == 1 && player2Pass == false) {
				currentCaller = true;					
				Player2Call();
			}
			else if(previousCaller == 2 && player0Pass == false) {
				currentCaller = true;
				if(firstCaller == 0) {
					for(int i = 16; i < currentCall; i++) {
						string btnName = i.ToString() + "_btn";
						multiplayerGameobject = GameObject.Find(btnName);
						multiplayerGameobject.GetComponent<Button>().interactable = false;
					}
				}
				else {
					for(int i = 16; i <= currentCall; i++) {
						string btnName = i.ToString() + "_btn";
						multiplayerGameobject = GameObject.Find(btnName);
						multiplayerGameobject.GetComponent<Button>().interactable = false;
					}
				}
				playerPlaying = true;
				currentState = "bidding";
				multiplayerController.PlayerPlaying();
				multiplayerController.ShowBid();
			}
			else if(previousCaller == -1) {
				currentCaller = true;
				firstCaller = 0;
				playerPlaying = true;
				currentState = "bidding";
				multiplayerController.PlayerPlaying();
				multiplayerController.ShowBid();
			}
			else {
				EndCallSystem();
			}
		}
	}
	
	/// <summary>
	/// Closes the auction. With allPass 4 it resets every auction field and sets firstShuffle, so
	/// the next deal starts from an ordered deck. Otherwise it shows the call and owner, publishes
	/// both to BidManager, resets the auction fields for the next round, and branches. Owner 0 gets
	/// the trump choice in the UI, owner 2 goes through DoubleRedoubleCheck, and owners 1 and 3
	/// give seat 0 the double choice under the "doubleCall" timeout.
	/// </summary>
	public void EndCallSystem () {
		if(allPass == 4) {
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
			multiplayerController.AllPassOn ();
		}
		else {
			string name = string.Empty;
			string topName = string.Empty;
			if(callOwner == 0) {
				multiplayerGameobject = GameObject.Find("MyName_txt");
				name = multiplayerGameobject.GetComponent<Text>().text;
			}
			else if(callOwner == 1) {
				multiplayerGameobject = GameObject.Find("POpponentRightName_txt");
				name = multiplayerGameobject.GetComponent<Text>().text;
			}
			else if(callOwner == 2) {
				multiplayerGameobject = GameObject.Find("PAllyName_txt");
				name = multiplayerGameobject.GetComponent<Text>().text;
			}
			else if(callOwner == 3) {
				multiplayerGameobject = GameObject.Find("POpponentLeftName_txt");
				name = multiplayerGameobject.GetComponent<Text>().text;
			}
			// Label format is call then name in brackets; for example, a call of 21 by seat 2
			// shows "21(" followed by the ally's name and ")".
			topName = currentCall.ToString() + "(" + name + ")";
			multiplayerGameobject = GameObject.Find("TopCaller_var");
			multiplayerGameobject.GetComponent<Text>().text = topName;
			
			// BidManager.ownerCall is the value later raised or lowered by GotMarriage and
			// compared with the trick points in EndSet.
			BidManager.callOwner = callOwner;
			BidManager.ownerCall = currentCall;
			
			//Finish Bidding and Show Trump
			if(callOwner == 0) {
				//+++++Show Trump++++++//
				multiplayerController.YourTrump(5);
				multiplayerController.SetTrump();
				
				currentCall = 16;
				previousCaller = 5;
				allPass = 0;
				currentCaller = true;
				firstCall = true;
				player0Pass = false;
				player1Pass = false;
				player2Pass = false;
				player3Pass = false;
			}
			else if(callOwner == 2) {
				// A computer owner's trump comes from its stored trump, read before the auction
				// fields are reset.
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

				DoubleRedoubleCheck();
			}
			else {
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

				// multiplayerGameobject is left on the owner's name label so SetDouble below can
				// read the name from it.
				if(callOwner == 1) {
					multiplayerGameobject = GameObject.Find("POpponentRightName_txt");
				}
				else if(callOwner == 3) {
					multiplayerGameobject = GameObject.Find("POpponentLeftName_txt");
				}

				multiplayerController.PlayerPlaying();
				playerPlaying = true;
				currentState = "doubleCall";
				multiplayerController.SetDouble (BidManager.ownerCall.ToString(), multiplayerGameobject.GetComponent<Text>().text);
			}
		}
	}
	
	/// <summary>
	/// Applies only when seat 0 owns the call. Seat 1 is checked first, then seat 3; a seat doubles
	/// when its playerDouble flag [i,0] is 1 and its threshold [i,1] is at or below the call. For
	/// example, a threshold of 18 doubles a call of 20, while 22 does not. Seat 0 then gets the
	/// redouble choice. In every other case the last four cards are dealt at once; EndCallSystem
	/// calls this only for owner 2, which always takes that path.
	/// </summary>
	public void DoubleRedoubleCheck () {
		if(callOwner == 0) {
			string name = " ";
			if(PlayersCardDeck.playerDouble[1,0] == 1 && PlayersCardDeck.playerDouble[1,1] <= BidManager.ownerCall) {
				BidManager.setDouble = true;
				multiplayerGameobject = GameObject.Find("POpponentRightName_txt");
				name = multiplayerGameobject.GetComponent<Text>().text;

				// The lookup is kept on seat 0's name label because SetRedouble reads the caller's
				// name from it two lines later.
				multiplayerGameobject = GameObject.Find ("MyName_txt");
				multiplayerController.PlayerPlaying();
				playerPlaying = true;
				currentState = "redoubleCall";
				multiplayerController.SetRedouble (BidManager.ownerCall.ToString(), multiplayerGameobject.GetComponent<Text>().text, name);
			}
			else if(PlayersCardDeck.playerDouble[3,0] == 1 && PlayersCardDeck.playerDouble[3,1] <= BidManager.ownerCall) {
				BidManager.setDouble = true;
				multiplayerGameobject = GameObject.Find("POpponentLeftName_txt");
				name = multiplayerGameobject.GetComponent<Text>().text;

				multiplayerGameobject = GameObject.Find("MyName_txt");
				multiplayerController.PlayerPlaying();
				playerPlaying = true;
				currentState = "redoubleCall";
				multiplayerController.SetRedouble (BidManager.ownerCall.ToString(), multiplayerGameobject.GetComponent<Text>().text, name);
			}
			else {
				GiveLastFourCards();
			}
		}
		else {
			GiveLastFourCards();
		}
	}

	/// <summary>
	/// Deals the remaining four cards to every seat after the auction and any double or redouble.
	/// It shows all eight of seat 0's cards with their buttons disabled. BidManager.ownerTrumpCard
	/// 7 selects the seventh-card path; any other value is the group index already chosen as trump.
	/// </summary>
	public void GiveLastFourCards () {
		multiplayerController.PlayersAllAnimationOff ();
		playerPlaying = false;
		time = 0;
		
		if (CheckConnection() != "ok") {
			CallError ();
		}
		
		giveCard.giveLastFourCards();
		
		if(BidManager.ownerTrumpCard != 7) {
			for(int i = 0; i < 4; i++) {
				playersCardDeck.reArrangeDeckAgain(i);
			}
			
			for(int i=1; i<9; i++) {
				multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-1]-1);
			}
			multiplayerController.ShowAllCards();

			for(int i = 1; i <9; i++) {
				string name = "BaseCard" + i.ToString() + "_btn";
				multiplayerGameobject = GameObject.Find(name);
				multiplayerGameobject.GetComponent<Button>().interactable = false;
			}
			
			// Per seat, counts cards whose value % 8 is 1 (cards 1, 9, 17 and 25). A seat holding
			// all four triggers FourJOn instead of the single-hand offer. The break stops at that
			// seat; without it, countFour would be reset by the next seat.
			int countFour = 0;
			for(int i = 0; i < 4; i++) { 
				countFour = 0;
				for(int j = 0; j < 8; j++) {
					if(PlayersCardDeck.playerCard[i,j] % 8 == 1) {
						countFour++;
					}
				}
				if(countFour == 4) {
					break;
				}
			}
			if(countFour == 4) {
				multiplayerController.FourJOn ();
			}
			else {
				// Otherwise seat 0 is offered the single hand under the 30-second timeout, whose
				// default declines it.
				multiplayerController.ShowSinglePlay();
				multiplayerController.PlayerPlaying();
				playerPlaying = true;
				currentState = "singlePlay";
			}
		}
		else {
			// Seventh-card path: the card at hand index 6 is set aside in
			// PlayersCardDeck.seventhCard, and its group ((card-1)/8) becomes the trump. The slot
			// gets 33, which every count in this class treats as empty, since only values below 33
			// are held. For example, card 19 gives trump group 2.
			PlayersCardDeck.seventhCard = PlayersCardDeck.playerCard[0,6];
			BidManager.ownerTrumpCard = (PlayersCardDeck.seventhCard-1)/8;
			PlayersCardDeck.playerCard[0,6] = 33;
			for(int i = 0; i < 4; i++) {
				playersCardDeck.reArrangeDeckAgain(i);
			}
			for(int i=1; i<9; i++) {
				multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-1]-1);
			}
			multiplayerController.ShowAllCards();
			multiplayerController.CardsInHand7 ();

			for(int i = 1; i <9; i++) {
				string name = "BaseCard" + i.ToString() + "_btn";
				multiplayerGameobject = GameObject.Find(name);
				multiplayerGameobject.GetComponent<Button>().interactable = false;
			}
			
			multiplayerController.SeventhCard(PlayersCardDeck.seventhCard-1);
			
			// SamePlayType is true when another held card shares the set-aside card's group. Slots
			// holding 33 give group 4, which never equals a group 0..3, so they never match.
			bool SamePlayType = false;
			
			for(int i = 0; i < 8; i++) {
				if((PlayersCardDeck.playerCard[0,i]-1)/8 == (PlayersCardDeck.seventhCard-1)/8) {
					SamePlayType = true;
				}
			}
			if(SamePlayType == true) {
				multiplayerController.ShowSeventhCard();
			}	
			else {
				multiplayerController.NoTrumpOn ();
			}
		} 
	}

	/// <summary>
	/// Repeats the four-card check after the seventh-card step. Seat 0's first seven slots are
	/// counted plus the set-aside seventhCard; seats 1 to 3 are counted in full. If no seat holds
	/// all four, the single-hand offer is shown with its timeout.
	/// </summary>
	public void SeventhCardDone () {
		int countFour = 0;
		for (int i = 0; i < 4; i++) {
			countFour = 0;
			for (int j = 0; j < 7; j++) {
				if(PlayersCardDeck.playerCard[i,j] % 8 == 1) {
					countFour++;
				}
			}
			if(i == 0) {
				if(PlayersCardDeck.seventhCard % 8 == 1) {
					countFour++;
				}
			} 
			else {
				if(PlayersCardDeck.playerCard[i,7] % 8 == 1) {
					countFour++;
				}
			}
			if(countFour == 4) {
				break;
			}
		}
		if(countFour == 4) {
			multiplayerController.FourJOn ();
			return;
		}
		else {
			multiplayerController.PlayerPlaying ();
			multiplayerController.ShowSinglePlay();
			playerPlaying = true;
			currentState = "singlePlay";
		}
		
		multiplayerController.ShowSinglePlay();
		multiplayerController.PlayerPlaying();
		playerPlaying = true;
		currentState = "singlePlay";
	}

	/// <summary>
	/// Reached when the single hand is declined or times out. Before play starts, it checks that
	/// the side opposing the call owner holds at least one trump: seats 1 and 3 when 0 or 2 owns
	/// the call, and seats 0 and 2 otherwise. Empty slots (33) fall in group 4 and never count.
	/// Without a trump on that side, a popup is shown and play is not started from here.
	/// </summary>
	public void StartGamePlay() {
		multiplayerController.PlayersAllAnimationOff ();
		playerPlaying = false;
		time = 0;
		
		if (CheckConnection() != "ok") {
			CallError ();
		}
		
		bool hasTrump = false;
		if(BidManager.callOwner == 0 || BidManager.callOwner == 2) {
			for(int i = 0; i < 8; i++) {
				if((PlayersCardDeck.playerCard[1,i]-1)/8 == BidManager.ownerTrumpCard) {
					hasTrump = true;
				}
				if((PlayersCardDeck.playerCard[3,i]-1)/8 == BidManager.ownerTrumpCard) {
					hasTrump = true;
				}
			}
			Debug.Log ("Checked for 0 and 2");
			if(hasTrump == true) {
				GamePlay();
			}
			else {
				multiplayerController.OppHasNoTrumpOn();
			}
		}
		else if(BidManager.callOwner == 1 || BidManager.callOwner == 3) {
			for(int i = 0; i < 8; i++) {
				if((PlayersCardDeck.playerCard[0,i]-1)/8 == BidManager.ownerTrumpCard) {
					hasTrump = true;
				}
				if((PlayersCardDeck.playerCard[2,i]-1)/8 == BidManager.ownerTrumpCard) {
					hasTrump = true;
				}
			}
			Debug.Log ("Checked for 1 and 3");
			if(hasTrump == true) {
				GamePlay();
			}
			else {
				multiplayerController.YouHaveNoTrumpCardOn();
			}
		}
	}
	
	/// <summary>
	/// Clears the auction's bid labels and hands over to CallSequenceManager to start the first
	/// trick.
	/// </summary>
	public void GamePlay() {
		multiplayerController.PlayersAllAnimationOff();
		playerPlaying = false;
		time = 0;
		
		if (CheckConnection() != "ok") {
			CallError ();
		}
		multiplayerController.AllBidValueOff ();
		
		CallSequenceManager();
	}

	/// <summary>
	/// Starts the first trick at PlayerTurn's global turn. For seat 0, all eight card buttons are
	/// enabled and the "PlayersPlay" timeout starts; any other seat gets a computer card through
	/// SequenceManager.
	/// </summary>
	public void CallSequenceManager() {
		turnOfPlayer = playerTurn.getGlobalTurn();
		if(turnOfPlayer == 0) {
			for(int i = 1; i < 9; i++) {
				string name = "BaseCard" + i.ToString() + "_btn";
				multiplayerGameobject = GameObject.Find(name);
				multiplayerGameobject.GetComponent<Button>().interactable = true;
			}
			multiplayerController.PlayerPlaying();
			playerPlaying = true;
			currentState = "PlayersPlay";
			PlayersCard();
		}
		else {
			SequenceManager();
		}
	}
	
	/// <summary>
	/// Plays one card for a computer seat: PlayManager.managingPlay picks it from turnOfPlayer and
	/// the trick position, and ChangeSprite shows it after a pause. If managingPlay has just
	/// revealed the trump, the reveal is mirrored here once per round.
	/// </summary>
	public void SequenceManager() {
		cardToPlay = playManager.managingPlay(turnOfPlayer, sequence);

		//mark Trump
		if(PlayManager.isTrumpShown == true && trumpShown == false) {
			trumpShown = true;
			multiplayerController.ShowTrump (BidManager.ownerTrumpCard);
			// Returns a set-aside seventh card to seat 0's last slot (index 7) and re-sorts the
			// hand, so the card becomes playable. A seventhCard of 0 means nothing is set aside.
			if(PlayersCardDeck.seventhCard != 0) {
				PlayersCardDeck.playerCard[0,7] = PlayersCardDeck.seventhCard;
				PlayersCardDeck.seventhCard = 0;
				playersCardDeck.reArrangeDeckAgain(0);
			}
			//Marriage	
			for(int i = 0; i < 4; i++) {
				for(int j = 0; j < 8; j++) {
					if((PlayersCardDeck.playerCard[i,j]-1)/8 == BidManager.ownerTrumpCard && (PlayersCardDeck.playerCard[i,j]-1)%8 == 4 && j < 7 && (PlayersCardDeck.playerCard[i,j+1]-1)%8 == 5 && (PlayersCardDeck.playerCard[i,j+1]-1)/8 == BidManager.ownerTrumpCard) {
						string owner = string.Empty;
						if(i == 0) {
							owner = "You";
						}
						else if(i == 1) {
							multiplayerGameobject = GameObject.Find("POpponentRightName_txt");
							owner = multiplayerGameobject.GetComponent<Text>().text;
						}
						else if(i == 2) {
							multiplayerGameobject = GameObject.Find("PAllyName_txt");
							owner = multiplayerGameobject.GetComponent<Text>().text;
						}
						else if(i == 3) {
							multiplayerGameobject = GameObject.Find("POpponentLeftName_txt");
							owner = multiplayerGameobject.GetComponent<Text>().text;
						}

						multiplayerGameobject = GameObject.Find("MarriageOwner_txt");
						multiplayerGameobject.GetComponent<Text>().text = owner;
						multiplayerController.MarriageOn();

						StartCoroutine(GotMarriage(i, turnOfPlayer));
					}
				}
			}
		}
		
		if(turnOfPlayer == 1) {
			multiplayerController.OpponentRightPlaying();
		}
		else if(turnOfPlayer == 2) {
			multiplayerController.AllyPlaying();
		}
		else if(turnOfPlayer == 3) {
			multiplayerController.OpponentLeftPlaying();
		}
		StartCoroutine(ChangeSprite ());
	}
	
	/// <summary>
	/// After a random 2.5 to 10 second pause, plays the card sound and places cardToPlay on the
	/// current computer seat's table spot. It then counts the card in sequence and schedules
	/// Manage. Seat 0 never passes through here; PlayersPlay places its card.
	/// </summary>
	IEnumerator ChangeSprite() {
		float timeCount = Random.Range(2.5f, 10f);
		yield return new WaitForSeconds(timeCount);
		audioController.PlayCardPlaySound();
		multiplayerController.PlayersAllAnimationOff();
		if(turnOfPlayer == 1) {
			multiplayerController.CardOnTable1(cardToPlay-1);
		}
		else if(turnOfPlayer == 2) {
			multiplayerController.CardOnTable2(cardToPlay-1);
		}
		else if(turnOfPlayer == 3) {
			multiplayerController.CardOnTable3(cardToPlay-1);
		}
		sequence++;
		StartCoroutine(Manage());
	}
	
	/// <summary>
	/// Shows both sides' running trick points from PlayManager and starts the winner animation.
	/// Manage calls it with turnOfPlayer already set to the trick winner, which TableWinnerAnim
	/// reads.
	/// </summary>
	public void ChangeResultAndSprite () {
		//Show Points
		multiplayerGameobject = GameObject.Find("OuerPoint_ver");
		multiplayerGameobject.GetComponent<Text>().text = PlayManager.totalPointPos.ToString();
		multiplayerGameobject = GameObject.Find("TheirPoint_ver");
		multiplayerGameobject.GetComponent<Text>().text = PlayManager.totalPointNeg.ToString();

		StartCoroutine(TableWinnerAnim ());
	}
	
	/// <summary>
	/// Plays the winning seat's animation, then after 0.7 seconds makes the four table card images
	/// transparent.
	/// </summary>
	IEnumerator TableWinnerAnim () {
		multiplayerController.AllCardOff ();
		if(turnOfPlayer == 0) {
			multiplayerController.TableWinner0 ();
		}
		else if(turnOfPlayer == 1) {
			multiplayerController.TableWinner1 ();
		}
		else if(turnOfPlayer == 2) {
			multiplayerController.TableWinner2 ();
		}
		else if(turnOfPlayer == 3) {
			multiplayerController.TableWinner3 ();
		}

		yield return new WaitForSeconds(0.7f);
		multiplayerGameobject = GameObject.Find("Card0_img");
		// Color is a struct, so temp is a copy of Card0's colour with alpha 0, and the same value
		// is written to all four table images.
		Color temp = multiplayerGameobject.GetComponent<Image>().color;
		temp.a = 0.0f;
		multiplayerGameobject.GetComponent<Image>().color = temp;
		multiplayerGameobject = GameObject.Find("Card1_img");
		multiplayerGameobject.GetComponent<Image>().color = temp;
		multiplayerGameobject = GameObject.Find("Card2_img");
		multiplayerGameobject.GetComponent<Image>().color = temp;
		multiplayerGameobject = GameObject.Find("Card3_img");
		multiplayerGameobject.GetComponent<Image>().color = temp;
	}
	
	/// <summary>
	/// Advances normal play one second after each card. After the fourth card, pointDistributor
	/// scores the trick and returns the winner, who leads next; otherwise the turn moves 0, 1, 2,
	/// 3, then back to 0. After eight tricks EndSet scores the round. On seat 0's turn it sets
	/// which cards may be played; other seats go back to SequenceManager.
	/// </summary>
	IEnumerator Manage () {
		yield return new WaitForSeconds(1.0f);
		if(sequence == 4) {
			turnOfPlayer = playManager.pointDistributor();
			ChangeResultAndSprite();
			sequence = 0;
			endSequence++;
		}
		else {
			if(turnOfPlayer < 3) {
				turnOfPlayer++;
			}
			else {
				turnOfPlayer = 0;
			}
		}
		if(endSequence == 8) {
			EndSet();
		}
		else {	
			if(turnOfPlayer == 0) {
				// Before seat 0's last trick (endSequence 7), a still-hidden seventh card forces
				// the trump to be shown so seat 0 can play that card.
				if(endSequence == 7 && PlayersCardDeck.seventhCard != 0) {
					multiplayerController.ShowTrump(BidManager.ownerTrumpCard);
					SeeTrump();
				}
				// The trick's lead card is PlayManager.playTable[0,1]. When sequence is 0, seat 0
				// is leading, so no follow rule applies.
				bool hasCardofPlayType = false;
				for(int i = 0; i < 8; i++) {
					if((PlayersCardDeck.playerCard[0,i]-1)/8 == (PlayManager.playTable[0,1]-1)/8) {
						hasCardofPlayType = true;
					}
				}
				// Seat 0 cannot follow the lead and the trump is still hidden: every card stays
				// playable, and the trump button is enabled with a glow so the trump can be
				// revealed.
				if(PlayManager.isTrumpShown == false && sequence != 0 && hasCardofPlayType == false) {
					multiplayerController.PlayerPlaying();
					playerPlaying = true;
					currentState = "PlayersPlay";
					PlayersCard();
					multiplayerController.TrumpGlowOn ();
					multiplayerGameobject = GameObject.Find("TrumpCard_img");
					multiplayerGameobject.GetComponent<Button>().interactable = true;
				}
				else {
					multiplayerController.PlayerPlaying();
					playerPlaying = true;
					currentState = "PlayersPlay";
					PlayersCard();
					// Seat 0 must follow, so every card outside the lead group is dimmed to alpha
					// 0.5 and disabled. The switch repeats PlayersCard's slot layout; for example,
					// with 6 cards, slots BaseCard2..7 show hand entries 0..5, so slot i maps to
					// entry i-2.
					if(hasCardofPlayType == true && sequence != 0) {
						multiplayerGameobject = GameObject.Find("BaseCard1_img");
						Color temp = multiplayerGameobject.GetComponent<Image>().color;
						temp.a = 0.5f;
						int count = 0;
						for(int i = 0; i < 8; i++) {
							if(PlayersCardDeck.playerCard[0,i] < 33) {
								count++;
							}
						}
						switch (count) {
							case 8:
								for(int i = 1; i < 9; i++) {
									if(((PlayersCardDeck.playerCard[0,i-1]-1)/8 != (PlayManager.playTable[0,1]-1)/8)) {
										string objectName = "BaseCard" + i.ToString() + "_btn";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Button>().interactable = false;
										objectName = "BaseCard" + i.ToString() + "_img";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Image>().color = temp;
									}
								}
								break;
							case 7:
								for(int i = 1; i < 8; i++) {
									if(((PlayersCardDeck.playerCard[0,i-1]-1)/8 != (PlayManager.playTable[0,1]-1)/8)) {
										string objectName = "BaseCard" + i.ToString() + "_btn";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Button>().interactable = false;
										objectName = "BaseCard" + i.ToString() + "_img";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Image>().color = temp;
									}
								}
								break;
							case 6:
								for(int i = 2; i < 8; i++) {
									if(((PlayersCardDeck.playerCard[0,i-2]-1)/8 != (PlayManager.playTable[0,1]-1)/8)) {
										string objectName = "BaseCard" + i.ToString() + "_btn";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Button>().interactable = false;
										objectName = "BaseCard" + i.ToString() + "_img";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Image>().color = temp;
									}
								}
								break;
							case 5:
								for(int i = 2; i < 7; i++) {
									if(((PlayersCardDeck.playerCard[0,i-2]-1)/8 != (PlayManager.playTable[0,1]-1)/8)) {
										string objectName = "BaseCard" + i.ToString() + "_btn";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Button>().interactable = false;
										objectName = "BaseCard" + i.ToString() + "_img";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Image>().color = temp;
									}
								}
								break;
							case 4:
								for(int i = 3; i < 7; i++) {
									if(((PlayersCardDeck.playerCard[0,i-3]-1)/8 != (PlayManager.playTable[0,1]-1)/8)) {
										string objectName = "BaseCard" + i.ToString() + "_btn";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Button>().interactable = false;
										objectName = "BaseCard" + i.ToString() + "_img";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Image>().color = temp;
									}
								}
								break;
							case 3:
								for(int i = 3; i < 6; i++) {
									if(((PlayersCardDeck.playerCard[0,i-3]-1)/8 != (PlayManager.playTable[0,1]-1)/8)) {
										string objectName = "BaseCard" + i.ToString() + "_btn";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Button>().interactable = false;
										objectName = "BaseCard" + i.ToString() + "_img";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Image>().color = temp;
									}
								}
								break;
							case 2:
								for(int i = 4; i < 6; i++) {
									if(((PlayersCardDeck.playerCard[0,i-4]-1)/8 != (PlayManager.playTable[0,1]-1)/8)) {
										string objectName = "BaseCard" + i.ToString() + "_btn";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Button>().interactable = false;
										objectName = "BaseCard" + i.ToString() + "_img";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Image>().color = temp;
									}
								}
								break;
							case 1:
								for(int i = 4; i < 5; i++) {
									if(((PlayersCardDeck.playerCard[0,i-4]-1)/8 != (PlayManager.playTable[0,1]-1)/8)) {
										string objectName = "BaseCard" + i.ToString() + "_btn";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Button>().interactable = false;
										objectName = "BaseCard" + i.ToString() + "_img";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Image>().color = temp;
									}
								}
								break;
						}
					}
				}
			}
			else {
				SequenceManager();
			}
		}
	}
	
	/// <summary>
	/// Redraws seat 0's hand centred in the eight slots, after restoring full alpha on every slot.
	/// It counts entries below 33 and reads only the first cardCount of them, so the held cards
	/// must sit at the front of the row. Layout by count: 8 uses slots 1..8, 7 uses 1..7, 6 uses
	/// 2..7, 5 uses 2..6, 4 uses 3..6, 3 uses 3..5, 2 uses 4..5, and 1 uses slot 4.
	/// </summary>
	public void PlayersCard() {
		multiplayerGameobject = GameObject.Find("BaseCard1_img");
		Color temp = multiplayerGameobject.GetComponent<Image>().color;
		temp.a = 1.0f;
		for(int i=1; i<9; i++) {
			string objectName = "BaseCard" + i.ToString() + "_img";
			multiplayerGameobject = GameObject.Find (objectName);
			multiplayerGameobject.GetComponent<Image>().color = temp;
		}
		
		int cardCount = 0;
		for(int i = 0; i < 8; i++) {
			if(PlayersCardDeck.playerCard[0,i] < 33) {
				cardCount++;
			}
		}
		switch (cardCount) {
			case 8:
				for(int i=1; i<9; i++) {
					multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-1]-1);
				}
				multiplayerController.CardsInHand8 ();
				break;
			case 7:
				for(int i=1; i<8; i++) {
					multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-1]-1);
				}
				multiplayerController.CardsInHand7 ();
				break;
			case 6:
				for(int i=2; i<8; i++) {
					multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-2]-1);
				}
				multiplayerController.CardsInHand6 ();
				break;
			case 5:
				for(int i=2; i<7; i++) {
					multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-2]-1);
				}
				multiplayerController.CardsInHand5 ();
				break;
			case 4:
				for(int i=3; i<7; i++) {
					multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-3]-1);
				}
				multiplayerController.CardsInHand4 ();
				break;
			case 3:
				for(int i=3; i<6; i++) {
					multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-3]-1);
				}
				multiplayerController.CardsInHand3 ();
				break;
			case 2:
				for(int i=4; i<6; i++) {
					multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-4]-1);
				}
				multiplayerController.CardsInHand2 ();
				break;
			case 1:
				for(int i=4; i<5; i++) {
					multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-4]-1);
				}
				multiplayerController.CardsInHand1 ();
				break;
			default:
				multiplayerController.CardsInHand0 ();
				break;
		}
	}
	
	/// <summary>
	/// Plays seat 0's card. cardIndex is a zero-based slot position, turned into a hand index by
	/// subtracting the offset of PlayersCard's layout: 0 for 7 or 8 cards, 1 for 5 or 6, 2 for 3 or
	/// 4, and 3 for 1 or 2. For example, 4 cards occupy slots 3..6, so cardIndex 2 (BaseCard3)
	/// gives hand entry 0.
	/// </summary>
	public void PlayersPlay (int cardIndex) {
		multiplayerController.TrumpGlowOff ();
		multiplayerController.PlayersAllAnimationOff();
		playerPlaying = false;
		time = 0;
		
		if (CheckConnection() != "ok") {
			CallError ();
		}
		
		multiplayerGameobject = GameObject.Find("TrumpCard_img");
		multiplayerGameobject.GetComponent<Button>().interactable = false;
		int count = 0;
		for(int i = 0; i < 8; i++) {
			if(PlayersCardDeck.playerCard[0,i] < 33) {
				count ++;
			}
		}
		if(count == 7 || count == 8) {
			playerCardIndex = cardIndex;
		}
		else if(count == 5 || count == 6) {
			playerCardIndex = cardIndex - 1;
		}
		else if(count == 3 || count == 4) {
			playerCardIndex = cardIndex - 2;
		}
		else if(count == 1 || count == 2) {
			playerCardIndex = cardIndex - 3;
		}
		
		// The card goes into playTable row sequence with seat 0 as its player, and sequence is
		// then advanced, so the row and the count stay in step.
		PlayManager.playTable[sequence,0] = 0;
		PlayManager.playTable[sequence,1] = PlayersCardDeck.playerCard[0,playerCardIndex];
		sequence++;
		
		multiplayerController.CardOnTable0(PlayersCardDeck.playerCard[0,playerCardIndex]-1);
		// The played slot becomes 33 (empty), and the re-sort and redraw below move the remaining
		// cards into the layout for the new count.
		PlayersCardDeck.playerCard[0,playerCardIndex] = 33;
		
		playersCardDeck.reArrangeDeckAgain(0);
		for(int i=1; i<9; i++) {
			multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-1]-1);
		}
		
		PlayersCard();
		
		// All eight card buttons are disabled while the other seats play; Manage decides what seat
		// 0 may play next.
		for(int i = 1; i < 9; i++) {
			string name = "BaseCard" + i.ToString() + "_btn";
			multiplayerGameobject = GameObject.Find(name);
			multiplayerGameobject.GetComponent<Button>().interactable = false;
		}
		
		StartCoroutine(Manage());
	}
	
	/// <summary>
	/// Reveals the trump for seat 0, either from the trump button or when Manage forces it before
	/// the last trick. It returns any set-aside seventh card to the hand and restarts the
	/// "PlayersPlay" timeout. If seat 0 holds a trump, every non-trump card is dimmed and disabled,
	/// so the next card must be a trump. The same marriage scan as in SequenceManager follows.
	/// </summary>
	public void SeeTrump () {
		multiplayerGameobject = GameObject.Find("TrumpCard_img");
		multiplayerGameobject.GetComponent<Button>().interactable = false;
		trumpShown = true;
		PlayManager.isTrumpShown = true;
		if(PlayersCardDeck.seventhCard != 0) {
			PlayersCardDeck.playerCard[0,7] = PlayersCardDeck.seventhCard;
			PlayersCardDeck.seventhCard = 0;
			playersCardDeck.reArrangeDeckAgain(0);
		}
		multiplayerController.PlayerPlaying();
		playerPlaying = true;
		currentState = "PlayersPlay";
		PlayersCard();
		int count = 0;
		int trumpCount = 0;
		for(int i = 0; i < 8; i++) {
			if(PlayersCardDeck.playerCard[0,i] < 33) {
				count++;
			}
			// An empty slot (33) gives group 4 and never counts as a trump.
			if((PlayersCardDeck.playerCard[0,i]-1)/8 == BidManager.ownerTrumpCard) {
				trumpCount++;
			}
		}
		
		multiplayerGameobject = GameObject.Find("BaseCard1_img");
		Color temp = multiplayerGameobject.GetComponent<Image>().color;
		temp.a = 0.5f;
		
		if(trumpCount > 0) {
			switch (count) {
				case 8:
					for(int i = 1; i < 9; i++) {
						if((PlayersCardDeck.playerCard[0,i-1]-1)/8 != BidManager.ownerTrumpCard) {
							string objectName = "BaseCard" + i.ToString() + "_btn";
							multiplayerGameobject = GameObject.Find (objectName);
							multiplayerGameobject.GetComponent<Button>().interactable = false;
							objectName = "BaseCard" + i.ToString() + "_img";
							multiplayerGameobject = GameObject.Find (objectName);
							multiplayerGameobject.GetComponent<Image>().color = temp;
						}
					}
					break;
				case 7:
					for(int i = 1; i < 8; i++) {
						if((PlayersCardDeck.playerCard[0,i-1]-1)/8 != BidManager.ownerTrumpCard) {
							string objectName = "BaseCard" + i.ToString() + "_btn";
							multiplayerGameobject = GameObject.Find (objectName);
							multiplayerGameobject.GetComponent<Button>().interactable = false;
							objectName = "BaseCard" + i.ToString() + "_img";
							multiplayerGameobject = GameObject.Find (objectName);
							multiplayerGameobject.GetComponent<Image>().color = temp;
						}
					}
					break;
				case 6:
					for(int i = 2; i < 8; i++) {
						if((PlayersCardDeck.playerCard[0,i-2]-1)/8 != BidManager.ownerTrumpCard) {
							string objectName = "BaseCard" + i.ToString() + "_btn";
							multiplayerGameobject = GameObject.Find (objectName);
							multiplayerGameobject.GetComponent<Button>().interactable = false;
							objectName = "BaseCard" + i.ToString() + "_img";
							multiplayerGameobject = GameObject.Find (objectName);
							multiplayerGameobject.GetComponent<Image>().color = temp;
						}
					}
					break;
				case 5:
					for(int i = 2; i < 7; i++) {
						if((PlayersCardDeck.playerCard[0,i-2]-1)/8 != BidManager.ownerTrumpCard) {
							string objectName = "BaseCard" + i.ToString() + "_btn";
							multiplayerGameobject = GameObject.Find (objectName);
							multiplayerGameobject.GetComponent<Button>().interactable = false;
							objectName = "BaseCard" + i.ToString() + "_img";
							multiplayerGameobject = GameObject.Find (objectName);
							multiplayerGameobject.GetComponent<Image>().color = temp;
						}
					}
					break;
				case 4:
					for(int i = 3; i < 7; i++) {
						if((PlayersCardDeck.playerCard[0,i-3]-1)/8 != BidManager.ownerTrumpCard) {
							string objectName = "BaseCard" + i.ToString() + "_btn";
							multiplayerGameobject = GameObject.Find (objectName);
							multiplayerGameobject.GetComponent<Button>().interactable = false;
							objectName = "BaseCard" + i.ToString() + "_img";
							multiplayerGameobject = GameObject.Find (objectName);
							multiplayerGameobject.GetComponent<Image>().color = temp;
						}
					}
					break;
				case 3:
					for(int i = 3; i < 6; i++) {
						if((PlayersCardDeck.playerCard[0,i-3]-1)/8 != BidManager.ownerTrumpCard) {
							string objectName = "BaseCard" + i.ToString() + "_btn";
							multiplayerGameobject = GameObject.Find (objectName);
							multiplayerGameobject.GetComponent<Button>().interactable = false;
							objectName = "BaseCard" + i.ToString() + "_img";
							multiplayerGameobject = GameObject.Find (objectName);
							multiplayerGameobject.GetComponent<Image>().color = temp;
						}
					}
					break;
				case 2:
					for(int i = 4; i < 6; i++) {
						if((PlayersCardDeck.playerCard[0,i-4]-1)/8 != BidManager.ownerTrumpCard) {
							string objectName = "BaseCard" + i.ToString() + "_btn";
							multiplayerGameobject = GameObject.Find (objectName);
							multiplayerGameobject.GetComponent<Button>().interactable = false;
							objectName = "BaseCard" + i.ToString() + "_img";
							multiplayerGameobject = GameObject.Find (objectName);
							multiplayerGameobject.GetComponent<Image>().color = temp;
						}
					}
					break;
				case 1:
					for(int i = 4; i < 5; i++) {
						if((PlayersCardDeck.playerCard[0,i-4]-1)/8 != BidManager.ownerTrumpCard) {
							string objectName = "BaseCard" + i.ToString() + "_btn";
							multiplayerGameobject = GameObject.Find (objectName);
							multiplayerGameobject.GetComponent<Button>().interactable = false;
							objectName = "BaseCard" + i.ToString() + "_img";
							multiplayerGameobject = GameObject.Find (objectName);
							multiplayerGameobject.GetComponent<Image>().color = temp;
						}
					}
					break;
			}
		}

		// Same marriage scan as SequenceManager; seat 0 is labelled "You", and the other seats by
		// their name labels.
		for(int i = 0; i < 4; i++) {
			for(int j = 0; j < 8; j++) {
				if((PlayersCardDeck.playerCard[i,j]-1)/8 == BidManager.ownerTrumpCard && (PlayersCardDeck.playerCard[i,j]-1)%8 == 4 && j < 7 && (PlayersCardDeck.playerCard[i,j+1]-1)%8 == 5 && (PlayersCardDeck.playerCard[i,j+1]-1)/8 == BidManager.ownerTrumpCard) {
					string owner = string.Empty;
					if(i == 0) {
						owner = "You";
					}
					else if(i == 1) {
						multiplayerGameobject = GameObject.Find("POpponentRightName_txt");
						owner = multiplayerGameobject.GetComponent<Text>().text;
					}
					else if(i == 2) {
						multiplayerGameobject = GameObject.Find("PAllyName_txt");
						owner = multiplayerGameobject.GetComponent<Text>().text;
					}
					else if(i == 3) {
						multiplayerGameobject = GameObject.Find("POpponentLeftName_txt");
						owner = multiplayerGameobject.GetComponent<Text>().text;
					}
					//marriage running script
					multiplayerGameobject = GameObject.Find("MarriageOwner_txt");
					multiplayerGameobject.GetComponent<Text>().text = owner;
					multiplayerController.MarriageOn();

					StartCoroutine(GotMarriage(i, turnOfPlayer));
				}
			}
		}
	}

	/// <summary>
	/// Adjusts the call for a marriage in seat owner. A holder on the caller's side (same parity: 0
	/// with 2, 1 with 3) lowers the call by 4, with a floor of 16; any other holder raises it by 4.
	/// For example, seat 1 calls 20: a marriage in seat 3 makes it 16, and one in seat 0 makes it
	/// 24. TopCaller_var is refreshed, and the banner is hidden after 3 seconds.
	/// </summary>
	IEnumerator GotMarriage(int owner, int sender) {
		if((BidManager.callOwner % 2) == (owner % 2)) {
			BidManager.ownerCall -= 4;
			if(BidManager.ownerCall < 16) {
				BidManager.ownerCall = 16;
			}
		}
		else {
			BidManager.ownerCall += 4;
		}
		
		string playerName = string.Empty;
		string topCall = string.Empty;
		if(callOwner == 0) {
			multiplayerGameobject = GameObject.Find("MyName_txt");
			playerName = multiplayerGameobject.GetComponent<Text>().text;
		}
		else if(callOwner == 1) {
			multiplayerGameobject = GameObject.Find("POpponentRightName_txt");
			playerName = multiplayerGameobject.GetComponent<Text>().text;
		}
		else if(callOwner == 2) {
			multiplayerGameobject = GameObject.Find("PAllyName_txt");
			playerName = multiplayerGameobject.GetComponent<Text>().text;
		}
		else if(callOwner == 3) {
			multiplayerGameobject = GameObject.Find("POpponentLeftName_txt");
			playerName = multiplayerGameobject.GetComponent<Text>().text;
		}
		topCall = BidManager.ownerCall.ToString() + "(" + playerName + ")";
		multiplayerGameobject = GameObject.Find("TopCaller_var");
		multiplayerGameobject.GetComponent<Text>().text = topCall;

		yield return new WaitForSeconds (3);

		multiplayerController.MarriageOff ();
	}
	
	/// <summary>
	/// Scores a normal round after eight tricks. If the trump was never shown, only TrumpNotSeenOn
	/// is called and nothing else changes, including the round counter. Otherwise it fills the
	/// round-result labels and checks whether the caller's side reached the call: seats 0 and 2 are
	/// measured against totalPointPos and move OurPoint, while seats 1 and 3 are measured against
	/// totalPointNeg and move TheirPoint.
	/// </summary>
	public void EndSet () {
		if(PlayManager.isTrumpShown == false) {
			multiplayerController.TrumpNotSeenOn ();
		}
		else {
			string name = string.Empty;
			if(BidManager.callOwner == 0) {
				multiplayerGameobject = GameObject.Find("MyName_txt");
				name = multiplayerGameobject.GetComponent<Text>().text;
			}
			else if(BidManager.callOwner == 1) {
				multiplayerGameobject = GameObject.Find("POpponentRightName_txt");
				name = multiplayerGameobject.GetComponent<Text>().text;
			}
			else if(BidManager.callOwner == 2) {
				multiplayerGameobject = GameObject.Find("PAllyName_txt");
				name = multiplayerGameobject.GetComponent<Text>().text;
			}
			else if(BidManager.callOwner == 3) {
				multiplayerGameobject = GameObject.Find("POpponentLeftName_txt");
				name = multiplayerGameobject.GetComponent<Text>().text;
			}
			multiplayerGameobject = GameObject.Find("RRTopCallerVer_txt");
			multiplayerGameobject.GetComponent<Text>().text = name;
			multiplayerGameobject = GameObject.Find("RRTopCallVer_txt");
			multiplayerGameobject.GetComponent<Text>().text = BidManager.ownerCall.ToString();
			if((BidManager.callOwner % 2) == 0) {
				multiplayerGameobject = GameObject.Find("RRPointGainedVer_txt");
				multiplayerGameobject.GetComponent<Text>().text = PlayManager.totalPointPos.ToString();
			}
			else {
				multiplayerGameobject = GameObject.Find("RRPointGainedVer_txt");
				multiplayerGameobject.GetComponent<Text>().text = PlayManager.totalPointNeg.ToString();
			}
			// A made call adds 1, or 2 if doubled, or 4 if redoubled; a failed call subtracts the
			// same amount. Each counter is clamped to -6..6; for example, OurPoint 4 plus a
			// redoubled made call gives 8, which is stored as 6.
			if((BidManager.callOwner % 2) == 0) {
				if(BidManager.ownerCall <= PlayManager.totalPointPos) {
					audioController.PlayEndTurnWinSound ();
					
					int ourPoint = PlayerPrefs.GetInt("OurPoint");
					if(BidManager.setRedouble == true) {
						ourPoint += 4;
					}
					else if(BidManager.setDouble == true) {
						ourPoint += 2;
					}
					else {
						ourPoint += 1;
					}
					if(ourPoint > 6) {
						ourPoint = 6;
					}
					PlayerPrefs.SetInt("OurPoint", ourPoint);	
				}
				else {
					audioController.PlayEndTurnLoseSound ();
					
					int ourPoint = PlayerPrefs.GetInt("OurPoint");
					if(BidManager.setRedouble == true) {
						ourPoint -= 4;
					}
					else if(BidManager.setDouble == true) {
						ourPoint -= 2;
					}
					else {
						ourPoint -= 1;
					}
					if(ourPoint < -6) {
						ourPoint = -6;
					}
					PlayerPrefs.SetInt("OurPoint", ourPoint);
				}
			}
			else {
				if(BidManager.ownerCall <= PlayManager.totalPointNeg) {
					audioController.PlayEndTurnWinSound ();
					
					int theirPoint = PlayerPrefs.GetInt("TheirPoint");
					if(BidManager.setRedouble == true) {
						theirPoint += 4;
					}
					else if(BidManager.setDouble == true) {
						theirPoint += 2;
					}
					else {
						theirPoint += 1;
					}
					if(theirPoint > 6) {
						theirPoint = 6;
					}
					PlayerPrefs.SetInt("TheirPoint", theirPoint);
				}
				else {
					audioController.PlayEndTurnLoseSound ();
					
					int theirPoint = PlayerPrefs.GetInt("TheirPoint");
					if(BidManager.setRedouble == true) {
						theirPoint -= 4;
					}
					else if(BidManager.setDouble == true) {
						theirPoint -= 2;
					}
					else {
						theirPoint -= 1;
					}
					if(theirPoint < -6) {
						theirPoint = -6;
					}
					PlayerPrefs.SetInt("TheirPoint", theirPoint);
				}
			}
			
			int ourScore = PlayerPrefs.GetInt("OurPoint");
			multiplayerController.OurPoint(ourScore);
			
			int theirScore = PlayerPrefs.GetInt("TheirPoint");
			multiplayerController.TheirPoint(theirScore);
			
			// setGlobalTurn runs once per scored round, before the end-of-set checks.
			playerTurn.setGlobalTurn();
			
			// The local side wins the set when OurPoint reaches 6 or TheirPoint reaches -6.
			// OurPoint at 6 pays 300 coins plus 3 per achievement (10 achievements give 330) and
			// 25 trophies; the other case pays 200 plus 2 per achievement and 20 trophies. Both
			// amounts are added to the stored totals, and the group is released.
			if(PlayerPrefs.GetInt("OurPoint") == 6 || PlayerPrefs.GetInt("TheirPoint") == -6) {
				if(PlayerPrefs.GetInt("OurPoint") == 6) {
					int achievementCount = int.Parse(playerInfo.GetPlayerAchievement());
					int endCoinInt = 300 + 3 * achievementCount;
					EndCoin = endCoinInt.ToString();
					int endTrophyInt = 25;
					EndTrophy = endTrophyInt.ToString();

					history.SetNewHistory("Multiplayer","Victory","Red Set", endCoinInt.ToString (), endTrophyInt.ToString (), System.DateTime.Now.ToString ());

					int coin = int.Parse(playerInfo.GetPlayerCoin ());
					coin = coin + endCoinInt;
					playerInfo.SetNewPlayerCoin(coin.ToString());

					int trophy = int.Parse(playerInfo.GetPlayerTrophy());
					trophy = trophy + endTrophyInt;
					playerInfo.SetNewPlayerTrophy(trophy.ToString());
				}
				else {
					int achievementCount = int.Parse(playerInfo.GetPlayerAchievement());
					int endCoinInt = 200 + 2 * achievementCount;
					EndCoin = endCoinInt.ToString();
					int endTrophyInt = 20;
					EndTrophy = endTrophyInt.ToString();

					history.SetNewHistory("Multiplayer","Victory","Black Set", endCoinInt.ToString (), endTrophyInt.ToString (), System.DateTime.Now.ToString ());

					int coin = int.Parse(playerInfo.GetPlayerCoin ());
					coin = coin + endCoinInt;
					playerInfo.SetNewPlayerCoin(coin.ToString());

					int trophy = int.Parse(playerInfo.GetPlayerTrophy());
					trophy = trophy + endTrophyInt;
					playerInfo.SetNewPlayerTrophy(trophy.ToString());
				}

				playerInfo.ReleaseGroup ();

				multiplayerGameobject = GameObject.Find("WinOrLose_txt");
				multiplayerGameobject.GetComponent<Text>().text = "You Win!";
				multiplayerGameobject = GameObject.Find("FinalCoin_txt");
				multiplayerGameobject.GetComponent<Text>().text = EndCoin;
				multiplayerGameobject = GameObject.Find("FinalTrophy_txt");
				multiplayerGameobject.GetComponent<Text>().text = EndTrophy;
				audioController.PlayGameOverWinSound ();
				multiplayerController.WinOrLoseOn();
			}
			else if(PlayerPrefs.GetInt("OurPoint") == -6 || PlayerPrefs.GetInt("TheirPoint") == 6) {
				int loseCoin = 0;
				EndCoin = loseCoin.ToString();
				if(PlayerPrefs.GetInt("OurPoint") == -6) {
					int loseTrophy = -15;
					EndTrophy = loseTrophy.ToString();

					history.SetNewHistory("Multiplayer","Defeat","Black Set", loseCoin.ToString (), loseTrophy.ToString (), System.DateTime.Now.ToString ());

					int coin = int.Parse(playerInfo.GetPlayerCoin ());
					coin = coin + loseCoin;
					playerInfo.SetNewPlayerCoin(coin.ToString());

					int trophy = int.Parse(playerInfo.GetPlayerTrophy());
					trophy = trophy + loseTrophy;
					playerInfo.SetNewPlayerTrophy(trophy.ToString());
				}
				else {
					int loseTrophy = -20;
					EndTrophy = loseTrophy.ToString();

					history.SetNewHistory("Multiplayer","Defeat","Red Set", loseCoin.ToString (), loseTrophy.ToString (), System.DateTime.Now.ToString ());

					int coin = int.Parse(playerInfo.GetPlayerCoin ());
					coin = coin + loseCoin;
					playerInfo.SetNewPlayerCoin(coin.ToString());

					int trophy = int.Parse(playerInfo.GetPlayerTrophy());
					trophy = trophy + loseTrophy;
					playerInfo.SetNewPlayerTrophy(trophy.ToString());
				}

				playerInfo.ReleaseGroup ();

				multiplayerGameobject = GameObject.Find("WinOrLose_txt");
				multiplayerGameobject.GetComponent<Text>().text = "You Lose!";
				multiplayerGameobject = GameObject.Find("FinalCoin_txt");
				multiplayerGameobject.GetComponent<Text>().text = EndCoin;
				multiplayerGameobject = GameObject.Find("FinalTrophy_txt");
				multiplayerGameobject.GetComponent<Text>().text = EndTrophy;
				audioController.PlayGameOverLoseSound ();
				multiplayerController.WinOrLoseOn();
			}
			else {
				multiplayerController.RoundResultOn();
			}
			// Every second scored round shows an interstitial through CallForAdd, whether or not
			// the set ended.
			roundCounter++;
			if(roundCounter >= 2) {
				roundCounter = 0;
				CallForAdd ();
			}		
		}
	}
	
	/// <summary>
	/// Clears the per-round play, double and point state, re-enables bid buttons 16..28, and deals
	/// again through Shuffle. firstShuffle is left as it is, so after a normal round the deck comes
	/// from PlayManager.tempDeck, while after an all-pass auction or a single hand it starts
	/// ordered.
	/// </summary>
	public void StartNextRound () {
		Debug.Log("Multiplayer Round result");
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
		for(int i = 16; i <= 28; i++) {
			multiplayerGameobject = GameObject.Find (i.ToString ());
			string objectName = i.ToString() + "_btn";
			multiplayerGameobject = GameObject.Find (objectName);
			multiplayerGameobject.GetComponent<Button>().interactable = true;
		}
		
		multiplayerController.TrumpBack ();
		Shuffle ();
	}
	
	/// <summary>
	/// Clears the round state as StartNextRound does and writes the set's rewards into the final
	/// labels. It then sets _masterScript.currentLevel to 1 and loads scene 1 instead of dealing.
	/// </summary>
	public void StartNewSet () {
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
		for(int i = 16; i <= 28; i++) {
			multiplayerGameobject = GameObject.Find (i.ToString ());
			string objectName = i.ToString() + "_btn";
			multiplayerGameobject = GameObject.Find (objectName);
			multiplayerGameobject.GetComponent<Button>().interactable = true;
		}
		
		multiplayerController.TrumpBack ();

		multiplayerGameobject = GameObject.Find("FinalCoin_txt");
		multiplayerGameobject.GetComponent<Text>().text = EndCoin;
		multiplayerGameobject = GameObject.Find("FinalTrophy_txt");
		multiplayerGameobject.GetComponent<Text>().text = EndTrophy;

		_masterScript.currentLevel = 1;
		Application.LoadLevel (1);
	}
	
	/// <summary>
	/// Starts a single hand for seat 0. Any set-aside seventh card goes back into the hand,
	/// firstShuffle is set so the next deal starts ordered, and seat 0 leads under the
	/// "PlayersPlaySingle" timeout. Only seats 0, 1 and 3 play; seat 2 never gets a turn.
	/// </summary>
	public void SingleHand () {
		multiplayerController.PlayersAllAnimationOff();
		multiplayerController.AllBidValueOff ();
		if(PlayersCardDeck.seventhCard != 0) {
			PlayersCardDeck.playerCard[0,7] = PlayersCardDeck.seventhCard;
			Debug.Log(PlayersCardDeck.seventhCard);
			PlayersCardDeck.seventhCard = 0;
			playersCardDeck.reArrangeDeckAgain(0);
		}
		singlePlayCheck = true;
		firstShuffle = true;
		turnOfPlayer = 0;
		multiplayerController.PlayerPlaying();
		playerPlaying = true;
		currentState = "PlayersPlaySingle";
		SinglePlayersCard();
	}
	
	/// <summary>
	/// Plays a computer card in a single hand. PlayManager.SinglePlayManager picks it from
	/// turnOfPlayer alone, and SingleChangeSprite shows it after a fixed 2.3 seconds.
	/// </summary>
	public void SingleSequenceManager() {
		cardToPlay = playManager.SinglePlayManager(turnOfPlayer);
		
		if(turnOfPlayer == 1) {
			multiplayerController.OpponentRightPlaying();
		}
		else if(turnOfPlayer == 3) {
			multiplayerController.OpponentLeftPlaying();
		}
		StartCoroutine(SingleChangeSprite ());
	}
	
	IEnumerator SingleChangeSprite() {
		yield return new WaitForSeconds(2.3f);
		multiplayerController.PlayersAllAnimationOff();

		if(turnOfPlayer == 1) {
			multiplayerController.CardOnTable1(cardToPlay-1);
		}
		else if(turnOfPlayer == 3) {
			multiplayerController.CardOnTable3(cardToPlay-1);
		}
		sequence++;
		StartCoroutine(SingleManage());
	}
	
	public void SingleChangeResultAndSprite () {
		StartCoroutine(SingleTableWinnerAnim ());
	}
	
	/// <summary>
	/// Winner animation for the three seats of a single hand. Card2_img is left alone because seat
	/// 2 never plays.
	/// </summary>
	IEnumerator SingleTableWinnerAnim () {
		multiplayerController.AllCardOff ();
		if(turnOfPlayer == 0) {
			multiplayerController.TableWinner0 ();
		}
		else if(turnOfPlayer == 1) {
			multiplayerController.TableWinner1 ();
		}
		else if(turnOfPlayer == 3) {
			multiplayerController.TableWinner3 ();
		}

		yield return new WaitForSeconds(0.7f);
		multiplayerGameobject = GameObject.Find("Card0_img");
		Color temp = multiplayerGameobject.GetComponent<Image>().color;
		temp.a = 0.0f;
		multiplayerGameobject.GetComponent<Image>().color = temp;
		multiplayerGameobject = GameObject.Find("Card1_img");
		multiplayerGameobject.GetComponent<Image>().color = temp;
		multiplayerGameobject = GameObject.Find("Card3_img");
		multiplayerGameobject.GetComponent<Image>().color = temp;
	}
	
	/// <summary>
	/// Advances a single hand one second after each card. A trick ends at three cards:
	/// SinglePointDistributor returns the winner, and a winner other than seat 0 ends the hand as
	/// lost and becomes PlayerTurn.globalTurn. Within a trick, the turn goes from 0 to 1 and from 1
	/// to 3. If seat 0 wins all eight tricks, the hand is won and seat 0 becomes the global turn.
	/// </summary>
	IEnumerator SingleManage () {
		yield return new WaitForSeconds(1.0f);
		if(sequence == 3) {
			turnOfPlayer = playManager.SinglePointDistributor();
			ChangeResultAndSprite();
			sequence = 0;
			endSequence++;
			//Single Hand Calculation
			if(turnOfPlayer != 0) {
				singleWin = false;
				singlePlayEnd = true;
				PlayerTurn.globalTurn = turnOfPlayer;
			}
		} 
		else {
			if(turnOfPlayer == 0) {
				turnOfPlayer = 1;
			}
			else {
				turnOfPlayer = 3;
			}
		}
		if(endSequence == 8 && singlePlayEnd == false) {
			singleWin = true;
			PlayerTurn.globalTurn = 0;
			//Single Hand Calculation
			SingleEndSet();
		}
		else {
			//HandleKnock
			bool hasCardofPlayType = false;
			// On seat 0's turn, if any held card is in currentPlayType (the group of seat 0's
			// previous card), every other card is dimmed and disabled using PlayersCard's slot
			// layout. If none is held, every card stays playable.
			if(turnOfPlayer == 0) {
				for(int i = 0; i < 8; i++) {
					if((PlayersCardDeck.playerCard[0,i]-1)/8 == currentPlayType) {
						hasCardofPlayType = true;
					}
				}
				if(hasCardofPlayType == false) {
					multiplayerController.PlayerPlaying();
					playerPlaying = true;
					currentState = "PlayersPlaySingle";
					SinglePlayersCard();
				}
				else {
					multiplayerController.PlayerPlaying();
					playerPlaying = true;
					currentState = "PlayersPlaySingle";
					SinglePlayersCard();
					if(hasCardofPlayType == true) {
						multiplayerGameobject = GameObject.Find("BaseCard1_img");
						Color temp = multiplayerGameobject.GetComponent<Image>().color;
						temp.a = 0.5f;
						int count = 0;
						for(int i = 0; i < 8; i++) {
							if(PlayersCardDeck.playerCard[0,i] < 33) {
								count++;
							}
						}
						switch (count) {
							case 8:
								for(int i = 1; i < 9; i++) {
									if(((PlayersCardDeck.playerCard[0,i-1]-1)/8 != currentPlayType)) {
										string objectName = "BaseCard" + i.ToString() + "_btn";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Button>().interactable = false;
										objectName = "BaseCard" + i.ToString() + "_img";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Image>().color = temp;
									}
								}
								break;
							case 7:
								for(int i = 1; i < 8; i++) {
									if(((PlayersCardDeck.playerCard[0,i-1]-1)/8 != currentPlayType)) {
										string objectName = "BaseCard" + i.ToString() + "_btn";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Button>().interactable = false;
										objectName = "BaseCard" + i.ToString() + "_img";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Image>().color = temp;
									}
								}
								break;
							case 6:
								for(int i = 2; i < 8; i++) {
									if(((PlayersCardDeck.playerCard[0,i-2]-1)/8 != currentPlayType)) {
										string objectName = "BaseCard" + i.ToString() + "_btn";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Button>().interactable = false;
										objectName = "BaseCard" + i.ToString() + "_img";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Image>().color = temp;
									}
								}
								break;
							case 5:
								for(int i = 2; i < 7; i++) {
									if(((PlayersCardDeck.playerCard[0,i-2]-1)/8 != currentPlayType)) {
										string objectName = "BaseCard" + i.ToString() + "_btn";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Button>().interactable = false;
										objectName = "BaseCard" + i.ToString() + "_img";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Image>().color = temp;
									}
								}
								break;
							case 4:
								for(int i = 3; i < 7; i++) {
									if(((PlayersCardDeck.playerCard[0,i-3]-1)/8 != currentPlayType)) {
										string objectName = "BaseCard" + i.ToString() + "_btn";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Button>().interactable = false;
										objectName = "BaseCard" + i.ToString() + "_img";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Image>().color = temp;
									}
								}
								break;
							case 3:
								for(int i = 3; i < 6; i++) {
									if(((PlayersCardDeck.playerCard[0,i-3]-1)/8 != currentPlayType)) {
										string objectName = "BaseCard" + i.ToString() + "_btn";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Button>().interactable = false;
										objectName = "BaseCard" + i.ToString() + "_img";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Image>().color = temp;
									}
								}
								break;
							case 2:
								for(int i = 4; i < 6; i++) {
									if(((PlayersCardDeck.playerCard[0,i-4]-1)/8 != currentPlayType)) {
										string objectName = "BaseCard" + i.ToString() + "_btn";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Button>().interactable = false;
										objectName = "BaseCard" + i.ToString() + "_img";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Image>().color = temp;
									}
								}
								break;
							case 1:
								for(int i = 4; i < 5; i++) {
									if(((PlayersCardDeck.playerCard[0,i-4]-1)/8 != currentPlayType)) {
										string objectName = "BaseCard" + i.ToString() + "_btn";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Button>().interactable = false;
										objectName = "BaseCard" + i.ToString() + "_img";
										multiplayerGameobject = GameObject.Find (objectName);
										multiplayerGameobject.GetComponent<Image>().color = temp;
									}
								}
								break;
						}
					}
				}
			}
			else {
				// A computer seat has won a trick, so the hand is scored as lost instead of
				// continuing.
				if(singleWin == false && singlePlayEnd == true) {
					SingleEndSet();
				}
				else {
					SingleSequenceManager();
				}
			}
		}
	}
	
	/// <summary>
	/// Same redraw and slot layout as PlayersCard; the dimming in SingleManage and the index
	/// offsets in SinglePlayersPlay depend on this layout.
	/// </summary>
	public void SinglePlayersCard() {
		multiplayerGameobject = GameObject.Find("BaseCard1_img");
		Color temp = multiplayerGameobject.GetComponent<Image>().color;
		temp.a = 1.0f;
		for(int i=1; i<9; i++) {
			string objectName = "BaseCard" + i.ToString() + "_img";
			multiplayerGameobject = GameObject.Find (objectName);
			multiplayerGameobject.GetComponent<Image>().color = temp;
		}
		int cardCount = 0;
		for(int i = 0; i < 8; i++) {
			if(PlayersCardDeck.playerCard[0,i] < 33) {
				cardCount++;
			}
		}
		switch (cardCount) {
			case 8:
				for(int i=1; i<9; i++) {
					multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-1]-1);
				}
				multiplayerController.CardsInHand8 ();
				break;
			case 7:
				for(int i=1; i<8; i++) {
					multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-1]-1);
				}
				multiplayerController.CardsInHand7 ();
				break;
			case 6:
				for(int i=2; i<8; i++) {
					multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-2]-1);
				}
				multiplayerController.CardsInHand6 ();
				break;
			case 5:
				for(int i=2; i<7; i++) {
					multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-2]-1);
				}
				multiplayerController.CardsInHand5 ();
				break;
			case 4:
				for(int i=3; i<7; i++) {
					multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-3]-1);
				}
				multiplayerController.CardsInHand4 ();
				break;
			case 3:
				for(int i=3; i<6; i++) {
					multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-3]-1);
				}
				multiplayerController.CardsInHand3 ();
				break;
			case 2:
				for(int i=4; i<6; i++) {
					multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-4]-1);
				}
				multiplayerController.CardsInHand2 ();
				break;
			case 1:
				for(int i=4; i<5; i++) {
					multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-4]-1);
				}
				multiplayerController.CardsInHand1 ();
				break;
			default:
				multiplayerController.CardsInHand0 ();
				break;
		}
	}
	
	/// <summary>
	/// Single-hand version of PlayersPlay, with the same slot-to-index offsets. It also records the
	/// played card's group in currentPlayType, which SingleManage uses to limit the next card; for
	/// example, card 12 sets it to (12-1)/8 = 1.
	/// </summary>
	public void SinglePlayersPlay (int cardIndex) {
		multiplayerController.PlayersAllAnimationOff();
		playerPlaying = false;
		time = 0;
		
		if (CheckConnection() != "ok") {
			CallError ();
		}
		
		int count = 0;
		
		for(int i = 0; i < 8; i++) {
			if(PlayersCardDeck.playerCard[0,i] < 33) {
				count ++;
			}
		}
		if(count == 7 || count == 8) {
			playerCardIndex = cardIndex;
		}
		else if(count == 5 || count == 6) {
			playerCardIndex = cardIndex - 1;
		}
		else if(count == 3 || count == 4) {
			playerCardIndex = cardIndex - 2;
		}
		else if(count == 1 || count == 2) {
			playerCardIndex = cardIndex - 3;
		}
		PlayManager.playTable[sequence,0] = 0;
		PlayManager.playTable[sequence,1] = PlayersCardDeck.playerCard[0,playerCardIndex];
		sequence++;
		
		multiplayerController.CardOnTable0(PlayersCardDeck.playerCard[0,playerCardIndex]-1);
		if(((PlayersCardDeck.playerCard[0,playerCardIndex]-1)/8) != currentPlayType) {
			currentPlayType = (PlayersCardDeck.playerCard[0,playerCardIndex]-1)/8;
		}
		
		PlayersCardDeck.playerCard[0,playerCardIndex] = 33;
		
		playersCardDeck.reArrangeDeckAgain(0);
		for(int i=1; i<9; i++) {
			multiplayerController.ChangeBaseCard(i,PlayersCardDeck.playerCard[0,i-1]-1);
		}
		
		PlayersCard();
		for(int i = 1; i < 9; i++) {
			string name = "BaseCard" + i.ToString() + "_btn";
			multiplayerGameobject = GameObject.Find(name);
			multiplayerGameobject.GetComponent<Button>().interactable = false;
		}
		
		StartCoroutine(SingleManage());
	}
	
	/// <summary>
	/// Scores a single hand: a win adds 3 to OurPoint and a loss subtracts 3, clamped to -6..6, so
	/// 5 + 3 = 8 is stored as 6. Only OurPoint decides the set here. At 6 it pays 250 coins plus 3
	/// per achievement and 25 trophies; at -6 it pays no coins and takes 15 trophies; otherwise the
	/// single result panel is shown. Every second scored round also triggers CallForAdd.
	/// </summary>
	public void SingleEndSet () {
		if(singleWin == true) {
			audioController.PlayEndTurnWinSound ();

			multiplayerGameobject = GameObject.Find("SingleHandVer_txt");
			multiplayerGameobject.GetComponent<Text>().text = "You Won";
			
			int ourPoint = PlayerPrefs.GetInt("OurPoint");
			ourPoint += 3;
			if(ourPoint > 6) {
				ourPoint = 6;
			}
			PlayerPrefs.SetInt("OurPoint", ourPoint);
		}
		else {	
			audioController.PlayEndTurnLoseSound ();

			multiplayerGameobject = GameObject.Find("SingleHandVer_txt");
			multiplayerGameobject.GetComponent<Text>().text = "You Lose";
			
			int ourPoint = PlayerPrefs.GetInt("OurPoint");
			ourPoint -= 3;
			if(ourPoint < -6) {
				ourPoint = -6;
			}
			PlayerPrefs.SetInt("OurPoint", ourPoint);
		}
		
		int ourScore = PlayerPrefs.GetInt("OurPoint");
		multiplayerController.OurPoint(ourScore);
		
		int theirScore = PlayerPrefs.GetInt("TheirPoint");
		multiplayerController.TheirPoint(theirScore);

		if(PlayerPrefs.GetInt("OurPoint") == 6) {
			int achievementCount = int.Parse(playerInfo.GetPlayerAchievement());
			int endCoinInt = 250 + 3 * achievementCount;
			EndCoin = endCoinInt.ToString();
			int endTrophyInt = 25;
			EndTrophy = endTrophyInt.ToString();

			history.SetNewHistory("SIngle Player","Victory","Red Set", endCoinInt.ToString (), endTrophyInt.ToString (), System.DateTime.Now.ToString ());

			int coin = int.Parse(playerInfo.GetPlayerCoin ());
			coin = coin + endCoinInt;
			playerInfo.SetNewPlayerCoin(coin.ToString());

			int trophy = int.Parse(playerInfo.GetPlayerTrophy());
			trophy = trophy + endTrophyInt;
			playerInfo.SetNewPlayerTrophy(trophy.ToString());
			playerInfo.ReleaseGroup ();

			multiplayerGameobject = GameObject.Find("WinOrLose_txt");
			multiplayerGameobject.GetComponent<Text>().text = "You Win!";
			multiplayerGameobject = GameObject.Find("FinalCoin_txt");
			multiplayerGameobject.GetComponent<Text>().text = EndCoin;
			multiplayerGameobject = GameObject.Find("FinalTrophy_txt");
			multiplayerGameobject.GetComponent<Text>().text = EndTrophy;
			audioController.PlayGameOverWinSound ();
			multiplayerController.WinOrLoseOn();
		}
		else if(PlayerPrefs.GetInt("OurPoint") == -6) {
			int loseCoin = 0;
			EndCoin = loseCoin.ToString();
			int loseTrophy = -15;
			EndTrophy = loseTrophy.ToString();

			history.SetNewHistory("SIngle Player","Defeat","Black Set", loseCoin.ToString (), loseTrophy.ToString (), System.DateTime.Now.ToString ());

			int coin = int.Parse(playerInfo.GetPlayerCoin ());
			coin = coin + loseCoin;
			playerInfo.SetNewPlayerCoin(coin.ToString());

			int trophy = int.Parse(playerInfo.GetPlayerTrophy());
			trophy = trophy + loseTrophy;
			playerInfo.SetNewPlayerTrophy(trophy.ToString());

			playerInfo.ReleaseGroup ();

			multiplayerGameobject = GameObject.Find("WinOrLose_txt");
			multiplayerGameobject.GetComponent<Text>().text = "You Lose!";
			multiplayerGameobject = GameObject.Find("FinalCoin_txt");
			multiplayerGameobject.GetComponent<Text>().text = EndCoin;
			multiplayerGameobject = GameObject.Find("FinalTrophy_txt");
			multiplayerGameobject.GetComponent<Text>().text = EndTrophy;
			audioController.PlayGameOverLoseSound ();
			multiplayerController.WinOrLoseOn();
		}
		else {
			multiplayerController.SingleResultOn();
		}

		roundCounter++;
		if(roundCounter >= 2) {
			roundCounter = 0;
			CallForAdd ();
		}
	}

	/// <summary>
	/// Leaving for home: clears every round and play flag, including firstShuffle and the double
	/// and redouble flags. It re-enables the bid buttons, sets both scores to 0, and turns the
	/// table UI off.
	/// </summary>
	public void HomeButtonYes () {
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
		for(int i = 16; i <= 28; i++) {
			multiplayerGameobject = GameObject.Find (i.ToString ());
			string objectName = i.ToString() + "_btn";
			multiplayerGameobject = GameObject.Find (objectName);
			multiplayerGameobject.GetComponent<Button>().interactable = true;
		}
		
		multiplayerController.TrumpBack ();
		PlayerPrefs.SetInt("OurPoint", 0);
		PlayerPrefs.SetInt("TheirPoint", 0);

		multiplayerController.EverythingOFF ();
	}

	/// <summary>
	/// Requests an interstitial from the shared _AdMob.instance and asks it to show straight away.
	/// </summary>
	public void CallForAdd () {
		_AdMob.instance.RequestInterstitial();
		_AdMob.instance.ShowInterstitial();
	}
}
