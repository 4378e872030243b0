/*
 * Picks the card a seat plays, records it on the table and scores finished tricks. Cards are ints
 * 1 to 32 in four suits of eight (suit = (card-1)/8+1, rank = card%8, with 0 meaning the eighth);
 * 33 marks an empty slot, and within a suit the lower number wins. managingPlay routes by trick
 * position to a chooser that returns a hand slot, writes that card into the static playTable,
 * empties the slot and re-sorts the hand. pointDistributor archives the trick into tempDeck, which
 * the choosers read to see which cards are gone, then credits rank points to one of two totals by
 * winner parity.
 */
using UnityEngine;

public class PlayManager_Old1 : MonoBehaviour {
  public BidManager bidManager;
  public PlayersCardDeck playersCardDeck;
  public PlayFirstCard playFirstCard;

  /// <summary>
  /// Set by the choosers when they decide to trump; pointDistributor lets a trump card win only
  /// while this is true.
  /// </summary>
  public static bool isTrumpShown = false;
  /// <summary>
  /// Next free index in tempDeck; setTempDeck advances it by four per finished trick.
  /// </summary>
  public static int tempDeckIndexer;
  /// <summary>
  /// Every card from finished tricks, four per trick, so 32 slots hold eight tricks; reSetTempDeck
  /// fills it with 33 to mean unused.
  /// </summary>
  public static int[] tempDeck = new int[32];
  /// <summary>
  /// Row is the order of play within the trick (0 is the lead), column 0 the player index, column 1
  /// the card; SinglePlayManager instead uses the player index as the row.
  /// </summary>
  public static int[,] playTable = new int[4, 2];
  /// <summary>
  /// pointDistributor adds a trick's points to totalPointNeg when the winning player index is odd
  /// and to totalPointPos when it is even.
  /// </summary>
  public static int totalPointPos = 0, totalPointNeg = 0;
  public static int tableWinnerEveryTurn;
  public static bool pairTriggered = false;

  /// <summary>
  /// Hand slot picked for the current play and the card in it; managingPlay fills both, and
  /// setPlayTable reads the slot.
  /// </summary>
  int cardForTableAsIndex, cardToReturn;

  /// <summary>
  /// Returns the card value played, not the slot; a currentSequence outside 0 to 3 runs no branch
  /// and returns whatever cardToReturn already held.
  /// </summary>
  public int managingPlay (int localTurn, int currentSequence){
    // setPlayTable uses this static as the table row, so it must be set before any branch records
    // the card.
    playSequence = currentSequence;

    if (playSequence == 0) {

      // Position 0 leads, so the choice comes from playFirstCard rather than a follow-up chooser.
      cardForTableAsIndex = playFirstCard.playFirstCard (localTurn);

      cardToReturn = PlayersCardDeck.playerCard [localTurn, cardForTableAsIndex];

      // A chosen slot holding 33 (already played) falls back to slot 0, which after re-sorting
      // holds the lowest card still in hand.
      if (cardToReturn > 32) {
        cardForTableAsIndex = 0;
        cardToReturn = PlayersCardDeck.playerCard [localTurn, cardForTableAsIndex];
      }

      // Must run before the slot is set to 33, because setPlayTable reads the card out of the hand
      // at cardForTableAsIndex.
      setPlayTable (localTurn);
      PlayersCardDeck.playerCard [localTurn, cardForTableAsIndex] = 33;
      // Re-sorting pushes the 33 past the remaining cards so later scans and slot 0 see a compact
      // hand.
      playersCardDeck.reArrangeDeckAgain (localTurn);

    } else if (playSequence == 1) {
      cardForTableAsIndex = secondPlaySequence (localTurn);

      cardToReturn = PlayersCardDeck.playerCard [localTurn, cardForTableAsIndex];

      if (cardToReturn > 32) {
        cardForTableAsIndex = 0;
        cardToReturn = PlayersCardDeck.playerCard [localTurn, cardForTableAsIndex];
      }

      setPlayTable (localTurn);
      PlayersCardDeck.playerCard [localTurn, cardForTableAsIndex] = 33;
      playersCardDeck.reArrangeDeckAgain (localTurn);

    } else if (playSequence == 2) {
      cardForTableAsIndex = thirdPlaySequence (localTurn);

      cardToReturn = PlayersCardDeck.playerCard [localTurn, cardForTableAsIndex];

      if (cardToReturn > 32) {
        cardForTableAsIndex = 0;
        cardToReturn = PlayersCardDeck.playerCard [localTurn, cardForTableAsIndex];
      }

      setPlayTable (localTurn);
      PlayersCardDeck.playerCard [localTurn, cardForTableAsIndex] = 33;
      playersCardDeck.reArrangeDeckAgain (localTurn);

    } else if (playSequence == 3) {
      cardForTableAsIndex = forthPlaySequence (localTurn);

      cardToReturn = PlayersCardDeck.playerCard [localTurn, cardForTableAsIndex];

      if (cardToReturn > 32) {
        cardForTableAsIndex = 0;
        cardToReturn = PlayersCardDeck.playerCard [localTurn, cardForTableAsIndex];
      }

      setPlayTable (localTurn);
      PlayersCardDeck.playerCard [localTurn, cardForTableAsIndex] = 33;
      playersCardDeck.reArrangeDeckAgain (localTurn);

    }

    return cardToReturn;
  }

  /// <summary>
  /// Marks all four table rows as empty; 33 lies above every card, so it never falls inside a suit
  /// range of 1 to 32.
  /// </summary>
  public void initialPlayTable(){
    for (int a = 0; a < 4; a++) {
      playTable [a, 0] = 33;
      playTable [a, 1] = 33;
    }
  }

  /// <summary>
  /// Row comes from playSequence, so this is only meaningful after managingPlay has set it.
  /// </summary>
  public void setPlayTable(int localTurn){
    playTable [playSequence, 0] = localTurn;
    playTable [playSequence, 1] = playersCardDeck.getPlayerCard (localTurn, cardForTableAsIndex);
  }

  /// <summary>
  /// Copies the four table cards into tempDeck; pointDistributor calls it at the start of scoring,
  /// so the choosers see only finished tricks.
  /// </summary>
  void setTempDeck(){
    for (int a = 0; a < 4; a++) {
      tempDeck [tempDeckIndexer] = playTable [a, 1];
      tempDeckIndexer++;
    }
  }

  /// <summary>
  /// Clears the card history only; tempDeckIndexer is left as it is.
  /// </summary>
  public void reSetTempDeck()
  {
    for (int a = 0; a < 32; a++) {
      tempDeck [a] = 33;
    }
  }

  /// <summary>
  /// Static, so every instance shares the current trick position.
  /// </summary>
  private static int playSequence;
  private int lowestCardIndex, bidOwner;
  int typeToPlay, largestCardOnboard;
  int[,] cardOnTempDeck;
  int cardToPlay;
  int trumpType, trumpHighest, trumpLowest;
  int trumpCount;
  /// <summary>
  /// Rebuilt by each chooser when the seat cannot follow: column 0 the hand slot, column 1 the
  /// trump card, in ascending card order because the hand is kept sorted.
  /// </summary>
  int[,] trumpDeck;
  int singlePlayIndex, sequenceMapping, trumpOfSingle;

  /// <summary>
  /// Chooses a slot for the second seat: follow the led suit when possible, otherwise discard or
  /// trump according to the lead card and the trump cards already gone.
  /// </summary>
  public int secondPlaySequence(int localTurn){
    int min = 32;
    int minSortedTrump = 32, minTrumpIndex = 0;
    // Led suit and its card range, lower bound exclusive; e.g. a lead of 13 gives suit (12)/8+1 =
    // 2, so cards 9 to 16 follow.
    int groupOfCardsToFollow = (playTable[0,1]-1)/8 + 1;
    int upperLimit = groupOfCardsToFollow * 8;
    int lowerLimit = upperLimit - 8;
    int followCardPointer = 0;
    int playerCanPlayCount = 0;
    int playableCounter = 0;
    int tempCounter;

    bidOwner = BidManager.callOwner;
    // The trump suit comes from the bid stored for the seat named as bid owner, converted to 1 to
    // 4 like the led suit.
    trumpType = PlayersCardDeck.playerBid [bidOwner, 1] + 1;
    trumpHighest = trumpType * 8;
    trumpLowest = trumpHighest - 8;

    trumpCount = 0;

    // One slot per rank of the suit being examined, filled with the cards of that suit already
    // seen in tempDeck; 33 means not yet played.
    int[] sortedTempDeckCards = new int[8];
    for (int d = 0; d < 8; d++) {
      sortedTempDeckCards [d] = 33;
    }


    //count available cards again
    for (int a = 0; a < 8; a++) {
      if (playersCardDeck.getPlayerCard (localTurn, a) <= upperLimit && playersCardDeck.getPlayerCard (localTurn, a) > lowerLimit) {
        playerCanPlayCount++;
      }
    }
    // playerCanPlayCard is built in hand order, so entry 0 is the lowest-numbered (strongest)
    // follow card and the last entry the weakest.
    followCardPointer = playerCanPlayCount;

    //array to save his cards that follows
    int[,] playerCanPlayCard = new int[followCardPointer, 2];
    playerCanPlayCount = 0;
    for (int b = 0; b < 8; b++) {
      int tempCardOnHand = playersCardDeck.getPlayerCard(localTurn, b);
      if (tempCardOnHand <= upperLimit && tempCardOnHand > lowerLimit && tempCardOnHand != 33) {
        playerCanPlayCard [playerCanPlayCount, 0] = b;
        playerCanPlayCard [playerCanPlayCount, 1] = tempCardOnHand;
        playerCanPlayCount++;
      }
    }


    for (int y = 0; y < 32; y++) {
      int tempCardOnTable = tempDeck [y];

      if (tempCardOnTable <= upperLimit && tempCardOnTable > lowerLimit && tempCardOnTable != 33) {

        if (tempCardOnTable % 8 != 0) {
          // Slot is rank-1, with the eighth card (card%8 == 0) in slot 7; e.g. card 13 has rank 5
          // and goes to slot 4.
          sortedTempDeckCards [(tempCardOnTable % 8) - 1] = tempCardOnTable;

        } else {
          sortedTempDeckCards [7] = tempCardOnTable;
        }

      }
    }

    playableCounter = 0;

    for (int z = 0; z < 8; z++) {
      if (sortedTempDeckCards [z] != 33) {
        playableCounter++;
      }
    }

    // Starts at the card just below the suit, so adding the count of lower cards already played
    // can be compared with the player's best card minus one.
    tempCounter = lowerLimit;


    //ensures enough cards to play
    if (followCardPointer != 0) {


      // A single follow card is forced.
      if (followCardPointer == 1) {
        return playerCanPlayCard [0, 0];
      }

      //playsafe
      if (playTable [0, 1] % 8 == 1 && playTable [0, 1] < 33) {
        return playerCanPlayCard [followCardPointer - 1, 0];
      }

      // The lead is numbered above the player's best card, so that card would beat it.
      if (playTable [0, 1] > playerCanPlayCard [0, 1]) {

        // e.g. suit 9 to 16, best card 11, cards 9 and 10 already played: tempCounter goes 8 → 10
        // = 11-1, so every stronger card is gone and 11 is played; otherwise the weakest card is
        // kept back.
        for (int x = 0; x < playableCounter; x++) {
          if (playerCanPlayCard [0, 1] > sortedTempDeckCards [x]) {
            tempCounter++;
          }
        }

        if (tempCounter == playerCanPlayCard [0, 1] - 1) {
          return playerCanPlayCard [0, 0];
        } else {
          return playerCanPlayCard [followCardPointer - 1, 0];
        }

      } else {
        // The player's best card cannot beat the lead, so the weakest follow card goes.
        return playerCanPlayCard [followCardPointer - 1, 0];

      }
       
    }


    // No follow card: decide between discarding and trumping.
    if (followCardPointer == 0){
      
      for (int a = 0; a < 8; a++) {
        if (playersCardDeck.getPlayerCard (localTurn, a) <= trumpHighest && playersCardDeck.getPlayerCard (localTurn, a) > trumpLowest) {
          trumpCount++;
        }
      }

      //array to save trumpcards
      trumpDeck = new int[trumpCount, 2];
      trumpCount = 0;
      for (int b = 0; b < 8; b++) {
        if (playersCardDeck.getPlayerCard (localTurn, b) <= trumpHighest && playersCardDeck.getPlayerCard (localTurn, b) > trumpLowest) {
          trumpDeck [trumpCount, 0] = b;
          trumpDeck [trumpCount, 1] = playersCardDeck.getPlayerCard (localTurn, b);
          trumpCount++;
        }
      }

      for (int d = 0; d < 8; d++) {
        sortedTempDeckCards [d] = 33;
      }


      // Same rank slotting as above, now for trump cards already played.
      for (int y = 0; y < 32; y++) {
        int tempCardOnTable = tempDeck [y];

        if (tempCardOnTable <= trumpHighest && tempCardOnTable > trumpLowest) {

          if (tempCardOnTable % 8 != 0) {
            sortedTempDeckCards [(tempCardOnTable % 8) - 1] = tempCardOnTable;

          } else {
            sortedTempDeckCards [7] = tempCardOnTable;
          }

        }
      }

      // Trump was led and the seat has none: discard the lowest-numbered non-trump card.
      if (trumpType == groupOfCardsToFollow) {

        for (int a = 0; a < 8; a++) {
          if (playersCardDeck.getPlayerCard (localTurn, a) <= trumpHighest && playersCardDeck.getPlayerCard (localTurn, a) > trumpLowest) {
            continue;
          }

          // Together with the next two lines this keeps a running minimum: the slot updates only
          // when a card is strictly below min, so the first card of the smallest value wins; min
          // starts at 32, so the default slot 0 stays when nothing is lower.
          minSortedTrump = ((playersCardDeck.getPlayerCard (localTurn, a) < min) ? playersCardDeck.getPlayerCard (localTurn, a) : min);
          minTrumpIndex = ((minSortedTrump < min) ? a : minTrumpIndex);
          min = ((min > minSortedTrump) ? minSortedTrump : min);

        }
        return minTrumpIndex;

      } else if (playTable [0, 1] % 8 == 1 || playTable [0, 1] % 8 == 2 || playTable [0, 1] % 8 == 3 || playTable [0, 1] % 8 == 4) {
        isTrumpShown = true;

        // Exactly two trumps with the lower one of rank 2: if slot 0 of the trump history holds
        // card 1, the other trump is played, otherwise the rank-2 trump.
        if (trumpCount == 2 && trumpDeck [0, 1] % 8 == 2) {
          if (sortedTempDeckCards [0] == 1) {
            return trumpDeck [1, 0];

          } else {
            return trumpDeck [0, 0];

          }
        } else if(trumpCount == 0){
          for (int a = 0; a < 8; a++) {
            if (playersCardDeck.getPlayerCard (localTurn, a) <= trumpHighest && playersCardDeck.getPlayerCard (localTurn, a) > trumpLowest) {
              continue;
            }
            minSortedTrump = ((playersCardDeck.getPlayerCard (localTurn, a) % 8 < min) ? playersCardDeck.getPlayerCard (localTurn, a) % 8 : min);
            minTrumpIndex = ((minSortedTrump < min) ? a : minTrumpIndex);
            min = ((min > minSortedTrump) ? minSortedTrump : min);

          }
          return minTrumpIndex;
        }

        // Any other trump holding plays slot 0 of the sorted hand.
        return 0;
      }

    }

    // Reached when no branch returned; the field cardToPlay is logged and returned as the slot.
    Debug.Log (cardToPlay);

    return cardToPlay;

  }

  /// <summary>
  /// Chooses a slot for the third seat, using both earlier table cards to decide whether to win,
  /// give up the weakest card or trump.
  /// </summary>
  public int thirdPlaySequence(int localTurn){
    int min = 32;
    int minSortedTrump = 32, minTrumpIndex = 0;
    int groupOfCardsToFollow = (playTable[0,1]-1)/8 + 1;
    int upperLimit = groupOfCardsToFollow * 8;
    int lowerLimit = upperLimit - 8;
    int followCardPointer = 0;
    int playerCanPlayCount = 0;
    int playableCounter = 0;
    int tempCounter;

    bidOwner = BidManager.callOwner;
    trumpType = PlayersCardDeck.playerBid [bidOwner, 1] + 1;
    trumpHighest = trumpType * 8;
    trumpLowest = trumpHighest - 8;

    trumpCount = 0;

    int[] sortedTempDeckCards = new int[8];
    for (int d = 0; d < 8; d++) {
      sortedTempDeckCards [d] = 33;
    }


    //count available cards again
    for (int a = 0; a < 8; a++) {
      if (playersCardDeck.getPlayerCard (localTurn, a) <= upperLimit && playersCardDeck.getPlayerCard (localTurn, a) > lowerLimit) {
        playerCanPlayCount++;
      }
    }
    followCardPointer = playerCanPlayCount;

    //array to save his cards that follows
    int[,] playerCanPlayCard = new int[followCardPointer, 2];
    playerCanPlayCount = 0;
    for (int b = 0; b < 8; b++) {
      int tempCardOnHand = playersCardDeck.getPlayerCard(localTurn, b);
      if (tempCardOnHand <= upperLimit && tempCardOnHand > lowerLimit && tempCardOnHand != 33) {
        playerCanPlayCard [playerCanPlayCount, 0] = b;
        playerCanPlayCard [playerCanPlayCount, 1] = tempCardOnHand;
        playerCanPlayCount++;
      }
    }


    for (int y = 0; y < 32; y++) {
      int tempCardOnTable = tempDeck [y];

      if (tempCardOnTable <= upperLimit && tempCardOnTable > lowerLimit && tempCardOnTable != 33) {

        if (tempCardOnTable % 8 != 0) {
          sortedTempDeckCards [(tempCardOnTable % 8) - 1] = tempCardOnTable;

        } else {
          sortedTempDeckCards [7] = tempCardOnTable;
        }

      }
    }

    playableCounter = 0;

    for (int z = 0; z < 8; z++) {
      if (sortedTempDeckCards [z] != 33) {
        playableCounter++;
      }
    }

    tempCounter = lowerLimit;

    //ensures enough cards to play
    if (followCardPointer != 0) {


      // A single follow card is forced.
      if (followCardPointer == 1) {
        return playerCanPlayCard [0, 0];
      }

      //playsafe
      if (playTable [1, 1] % 8 == 1 && playTable [1, 1] < 33) {
        return playerCanPlayCard [followCardPointer - 1, 0];
      }

      //playsafe
      if (playTable [0, 1] % 8 == 1 && playTable [0, 1] < 33) {
        return playerCanPlayCard [0, 0];
      }

      // The second card is numbered above the lead; the count of played cards below the lead is
      // compared with the player's best card minus one to pick best or weakest.
      if (playTable [1, 1] > playTable [0, 1]) {

        for (int x = 0; x < playableCounter; x++) {
          if (playTable [0, 1] > sortedTempDeckCards [x]) {
            tempCounter++;
          }
        }
        if (tempCounter == playerCanPlayCard [0, 1] - 1) {
          return playerCanPlayCard [0, 0];
        } else {
          return playerCanPlayCard [followCardPointer - 1, 0];
        }

      } else if (playTable [1, 1] > playerCanPlayCard [0, 1]) {

        for (int x = 0; x < playableCounter; x++) {
          if (playerCanPlayCard [0, 1] > sortedTempDeckCards [x]) {
            tempCounter++;
          }
        }
        if (tempCounter == playerCanPlayCard [0, 1] - 1) {
          return playerCanPlayCard [0, 0];
        } else {
          return playerCanPlayCard [followCardPointer - 1, 0];
        }
      } else {
        return playerCanPlayCard [followCardPointer - 1, 0];

      }
    }


    if (followCardPointer == 0){

      for (int a = 0; a < 8; a++) {
        if (playersCardDeck.getPlayerCard (localTurn, a) <= trumpHighest && playersCardDeck.getPlayerCard (localTurn, a) > trumpLowest) {
          trumpCount++;
        }
      }

      //array to save trumpcards
      trumpDeck = new int[trumpCount, 2];
      trumpCount = 0;
      for (int b = 0; b < 8; b++) {
        if (playersCardDeck.getPlayerCard (localTurn, b) <= trumpHighest && playersCardDeck.getPlayerCard (localTurn, b) > trumpLowest) {
          trumpDeck [trumpCount, 0] = b;
          trumpDeck [trumpCount, 1] = playersCardDeck.getPlayerCard (localTurn, b);
          trumpCount++;
        }
      }

      for (int d = 0; d < 8; d++) {
        sortedTempDeckCards [d] = 33;
      }


      for (int y = 0; y < 32; y++) {
        int tempCardOnTable = tempDeck [y];

        if (tempCardOnTable <= trumpHighest && tempCardOnTable > trumpLowest) {

          if (tempCardOnTable % 8 != 0) {
            sortedTempDeckCards [(tempCardOnTable % 8) - 1] = tempCardOnTable;

          } else {
            sortedTempDeckCards [7] = tempCardOnTable;
          }

        }
      }

	  // Trump was led and the seat has none: discard the lowest-numbered non-trump card, as in the
	  // second-seat chooser.
	  if (trumpType == groupOfCardsToFollow) {

		for (int a = 0; a < 8; a++) {
		  if (playersCardDeck.getPlayerCard (localTurn, a) <= trumpHighest && playersCardDeck.getPlayerCard (localTurn, a) > trumpLowest) {
			continue;
		  }

		  minSortedTrump = ((playersCardDeck.getPlayerCard (localTurn, a) < min) ? playersCardDeck.getPlayerCard (localTurn, a) : min);
		  minTrumpIndex = ((minSortedTrump < min) ? a : minTrumpIndex);
		  min = ((min > minSortedTrump) ? minSortedTrump : min);

		}
		return minTrumpIndex;

	  } else if (playTable [1, 1] % 8 == 1 || playTable [1, 1] % 8 == 2 || playTable [1, 1] % 8 == 3 || playTable [1, 1] % 8 == 4) {
		// Trump only when the second card outranks the lead (lower number) or is itself a trump.
		if (playTable [0, 1] > playTable [1, 1] || playTable [1, 1] <= trumpHighest && playTable [1, 1] > trumpLowest) {
		  isTrumpShown = true;

		  if (trumpCount == 2 && trumpDeck [0, 1] % 8 == 2) {
			if (sortedTempDeckCards [0] == 1) {
			  return trumpDeck [1, 0];

			} else {
			  return trumpDeck [0, 0];

			}
		  } else if (playTable [1, 1] <= trumpHighest && playTable [1, 1] > trumpLowest) {
			// Scans trumps from the highest number down and plays the first that is lower than the
			// second card; e.g. second card 27, trumps 25 and 30: 30 is skipped and 25 is played.
			for (int a = trumpCount - 1; a > -1; a--) {
			  if (trumpDeck [a, 1] < playTable [1, 1]) {
				return trumpDeck [a, 0];
			  }
			}
			// No trump beats it, so the lowest-numbered non-trump card is discarded.
			for (int a = 0; a < 8; a++) {
			  if (playersCardDeck.getPlayerCard (localTurn, a) <= trumpHighest && playersCardDeck.getPlayerCard (localTurn, a) > trumpLowest) {
				continue;
			  }
			  minSortedTrump = ((playersCardDeck.getPlayerCard (localTurn, a) < min) ? playersCardDeck.getPlayerCard (localTurn, a) : min);
			  minTrumpIndex = ((minSortedTrump < min) ? a : minTrumpIndex);
			  min = ((min > minSortedTrump) ? minSortedTrump : min);



			}
			return minTrumpIndex;
		  }

		  return 0;
		}
	  }
    }

    return cardToPlay;

  }

  /// <summary>
  /// Chooses a slot for the fourth seat, looking at all three cards already on the table.
  /// </summary>
  public int forthPlaySequence(int localTurn){
    int min = 32;
    int minSortedTrump = 32, minTrumpIndex = 0;
    int groupOfCardsToFollow = (playTable[0,1]-1)/8 + 1;
    int upperLimit = groupOfCardsToFollow * 8;
    int lowerLimit = upperLimit - 8;
    int followCardPointer = 0;
    int playerCanPlayCount = 0;
    int playableCounter = 0;
    int tempCounter;

    bidOwner = BidManager.callOwner;
    trumpType = PlayersCardDeck.playerBid [bidOwner, 1] + 1;
    trumpHighest = trumpType * 8;
    trumpLowest = trumpHighest - 8;

    trumpCount = 0;

    int[] sortedTempDeckCards = new int[8];
    for (int d = 0; d < 8; d++) {
      sortedTempDeckCards [d] = 33;
    }


    //count available cards again
    for (int a = 0; a < 8; a++) {
      if (playersCardDeck.getPlayerCard (localTurn, a) <= upperLimit && playersCardDeck.getPlayerCard (localTurn, a) > lowerLimit) {
        playerCanPlayCount++;
      }
    }
    followCardPointer = playerCanPlayCount;

    //array to save his cards that follows
    int[,] playerCanPlayCard = new int[followCardPointer, 2];
    playerCanPlayCount = 0;
    for (int b = 0; b < 8; b++) {
      int tempCardOnHand = playersCardDeck.getPlayerCard(localTurn, b);
      if (tempCardOnHand <= upperLimit && tempCardOnHand > lowerLimit && tempCardOnHand != 33) {
        playerCanPlayCard [playerCanPlayCount, 0] = b;
        playerCanPlayCard [playerCanPlayCount, 1] = tempCardOnHand;
        playerCanPlayCount++;
      }
    }


    for (int y = 0; y < 32; y++) {
      int tempCardOnTable = tempDeck [y];

      if (tempCardOnTable <= upperLimit && tempCardOnTable > lowerLimit && tempCardOnTable != 33) {

        if (tempCardOnTable % 8 != 0) {
          sortedTempDeckCards [(tempCardOnTable % 8) - 1] = tempCardOnTable;

        } else {
          sortedTempDeckCards [7] = tempCardOnTable;
        }

      }
    }

    playableCounter = 0;

    for (int z = 0; z < 8; z++) {
      if (sortedTempDeckCards [z] != 33) {
        playableCounter++;
      }
    }

    tempCounter = lowerLimit;

    //ensures enough cards to play
    if (followCardPointer != 0) {

      // A single follow card is forced.
      if (followCardPointer == 1) {
        return playerCanPlayCard [0, 0];
      }

      //playsafe
      if ((playTable [0, 1] % 8 == 1 && playTable [0, 1] < 33) || (playTable [2, 1] % 8 == 1 && playTable [1, 1] < 33) ) {
        return playerCanPlayCard [followCardPointer - 1, 0];
      }

      //playsafe
      if (playTable [1, 1] % 8 == 1 && playTable [1, 1] < 33) {
        return playerCanPlayCard [0, 0];
      }

      //order to play larger card than player 1
      if (playTable [0, 1] > playTable [1, 1] && playTable [1, 1] < playTable[2,1]) {
        for (int x = 0; x < playableCounter; x++) {
          if (playTable [1, 1] > sortedTempDeckCards [x]) {
            tempCounter++;
          }
        }
        return playerCanPlayCard [1, 0];
      }

      // The second card is numbered above the player's best, so the best card is played if every
      // stronger card is already gone, otherwise the weakest.
      if (playTable [1, 1] > playerCanPlayCard [0, 1]) {

        for (int x = 0; x < playableCounter; x++) {
          if (playerCanPlayCard [0, 1] > sortedTempDeckCards [x]) {
            tempCounter++;
          }
        }

        if (tempCounter == playerCanPlayCard [0, 1] - 1) {
          return playerCanPlayCard [0, 0];
        } else {
          return playerCanPlayCard [followCardPointer - 1, 0];
        }

      } else {
        return playerCanPlayCard [followCardPointer - 1, 0];

      }
    }


    if (followCardPointer == 0){

      for (int a = 0; a < 8; a++) {
        if (playersCardDeck.getPlayerCard (localTurn, a) <= trumpHighest && playersCardDeck.getPlayerCard (localTurn, a) > trumpLowest) {
          trumpCount++;
        }
      }

      //array to save trumpcards
      trumpDeck = new int[trumpCount, 2];
      trumpCount = 0;
      for (int b = 0; b < 8; b++) {
        if (playersCardDeck.getPlayerCard (localTurn, b) <= trumpHighest && playersCardDeck.getPlayerCard (localTurn, b) > trumpLowest) {
          trumpDeck [trumpCount, 0] = b;
          trumpDeck [trumpCount, 1] = playersCardDeck.getPlayerCard (localTurn, b);
          trumpCount++;
        }
      }

      for (int d = 0; d < 8; d++) {
        sortedTempDeckCards [d] = 33;
      }


      for (int y = 0; y < 32; y++) {
        int tempCardOnTable = tempDeck [y];

        if (tempCardOnTable <= trumpHighest && tempCardOnTable > trumpLowest) {

          if (tempCardOnTable % 8 != 0) {
            sortedTempDeckCards [(tempCardOnTable % 8) - 1] = tempCardOnTable;

          } else {
            sortedTempDeckCards [7] = tempCardOnTable;
          }

        }
      }

      // Trump was led and the seat has none: discard the lowest-numbered non-trump card.
      if (trumpType == groupOfCardsToFollow) {

        for (int a = 0; a < 8; a++) {
          if (playersCardDeck.getPlayerCard (localTurn, a) <= trumpHighest && playersCardDeck.getPlayerCard (localTurn, a) > trumpLowest) {
            continue;
          }

          minSortedTrump = ((playersCardDeck.getPlayerCard (localTurn, a) < min) ? playersCardDeck.getPlayerCard (localTurn, a) : min);
          minTrumpIndex = ((minSortedTrump < min) ? a : minTrumpIndex);
          min = ((min > minSortedTrump) ? minSortedTrump : min);

        }
        return minTrumpIndex;

      } else if (playTable [0, 1] < playTable [1, 1] || playTable [2, 1] < playTable [1, 1]) {
        isTrumpShown = true;

        if (trumpCount == 2 && trumpDeck [0, 1] % 8 == 2) {
          if (sortedTempDeckCards [0] == 1) {
            return trumpDeck [1, 0];

          } else {
            return trumpDeck [0, 0];

          }
        } else if (playTable [1, 1] <= trumpHighest && playTable [1, 1] > trumpLowest) {
          for (int a = trumpCount - 1; a > -1; a--) {
            if (trumpDeck [a, 1] < playTable [1, 1]) {
              return trumpDeck [a, 0];
            }
          }
          for (int a = 0; a < 8; a++) {
            if (playersCardDeck.getPlayerCard (localTurn, a) <= trumpHighest && playersCardDeck.getPlayerCard (localTurn, a) > trumpLowest) {
              continue;
            }
            minSortedTrump = ((playersCardDeck.getPlayerCard (localTurn, a) < min) ? playersCardDeck.getPlayerCard (localTurn, a) : min);
            minTrumpIndex = ((minSortedTrump < min) ? a : minTrumpIndex);
            min = ((min > minSortedTrump) ? minSortedTrump : min);



          }
          return minTrumpIndex;
        }

        return 0;
      } else {

        // The third card is a trump: the Length check keeps [0, 1] from being read on an empty
        // array, and the loop ends on the highest-numbered trump still below it; e.g. third card
        // 28, trumps 25, 27, 30 gives 27.
        if (playTable [2, 1] <= trumpHighest && playTable [2, 1] > trumpLowest && trumpDeck.Length > 0 && trumpDeck [0, 1] < playTable [2, 1]) {
          for (int a = 0; a < trumpCount; a++) {
            if (trumpDeck [a, 1] < playTable [2, 1]) {
              lowestCardIndex = trumpDeck [a, 0];
            }
          }
          return lowestCardIndex;
        }
      }

    }
    return cardToPlay;

  }

  /// <summary>
  /// Scores the finished trick and returns the winning player index, which is also stored in
  /// tableWinnerEveryTurn.
  /// </summary>
  public int pointDistributor(){
    setTempDeck ();

    // Trump suit here comes from BidManager.ownerTrumpCard, not from the bid table the choosers
    // read.
    trumpType = BidManager.ownerTrumpCard + 1;

    // j is the suit that currently wins the trick, starting as the led suit and switching to trump
    // once a trump takes over.
    int j = (playTable [0, 1] - 1) / 8 + 1;
    int isHighest = 0;
    int points = 0;

    for (int a = 1; a < 4; a++) {

      // A trump card counts only once isTrumpShown is set; a later trump beats an earlier trump
      // only with a lower number, and beats any non-trump outright.
      if ((playTable [a, 1] - 1) / 8 + 1 == trumpType && isTrumpShown == true) {

        if ((playTable [isHighest, 1] - 1) / 8 + 1 == trumpType) {
          if (playTable [isHighest, 1] > playTable [a, 1]) {
            isHighest = a;
            j = trumpType;
          }
        } else {
          isHighest = a;
          j = trumpType;
        }
      } else if ((playTable [a, 1] - 1) / 8 + 1 == j) {
        if (playTable [isHighest, 1] > playTable [a, 1]) {
          isHighest = a;
        }
      }
    }

    // Rank points: 1 gives 3, 2 gives 2, 3 and 4 give 1 each, others 0; e.g. cards 13, 10, 27, 9
    // score 0+2+1+3 = 6.
    for (int a = 0; a < 4; a++) {
      if (playTable [a, 1] % 8 == 1) {
        points += 3;
      } else if (playTable [a, 1] % 8 == 2) {
        points += 2;
      } else if (playTable [a, 1] % 8 == 3 || playTable [a, 1] % 8 == 4) {
        points += 1;
      }
    }


    tableWinnerEveryTurn = playTable [isHighest, 0];



    // e.g. lead 13, then 10, trump 27 with trump shown, then 9: 10 takes over, 27 then wins and j
    // becomes trump, 9 is ignored; the points go to the total matching the parity of the player in
    // row 2.
    if (playTable [isHighest, 0] % 2 != 0) {
      totalPointNeg += points;

    } else {
      totalPointPos += points;

    }
    return playTable [isHighest, 0];
  }

  /// <summary>
  /// Plays for seat 1 or 3 in the SinglePlay flow, writing only the card column and using the
  /// player index as the table row; other seats get their slot cleared but nothing recorded on the
  /// table.
  /// </summary>
  public int SinglePlayManager(int localTurn){

    cardForTableAsIndex = SinglePlay (localTurn);

    cardToReturn = PlayersCardDeck.playerCard [localTurn, cardForTableAsIndex];

    // An empty chosen slot falls back to slot 0.
    if (cardToReturn == 33) {
      cardForTableAsIndex = 0;
      cardToReturn = PlayersCardDeck.playerCard [localTurn, cardForTableAsIndex];
    }

    if (localTurn == 1) {
      playTable [1, 1] = cardToReturn;
    } else if (localTurn == 3) {
      playTable [3, 1] = cardToReturn;
    }
    PlayersCardDeck.playerCard [localTurn, cardForTableAsIndex] = 33;
    playersCardDeck.reArrangeDeckAgain (localTurn);

    return cardToReturn;

  }

  /// <summary>
  /// Chooses a slot in the SinglePlay flow, with trumpOfSingle as the trump suit and playTable row
  /// 0 as the lead.
  /// </summary>
  public int SinglePlay(int localTurn){
    int min = 32;
    int minSortedTrump = 32, minTrumpIndex = 0;
    int groupOfCardsToFollow = (playTable[0,1]-1)/8 + 1;
    int upperLimit = groupOfCardsToFollow * 8;
    int lowerLimit = upperLimit - 8;
    int followCardPointer = 0;
    int playerCanPlayCount = 0;

    trumpType = trumpOfSingle;
    trumpHighest = trumpType * 8;
    trumpLowest = trumpHighest - 8;

    trumpCount = 0;


    for (int a = 0; a < 8; a++) {
      if (playersCardDeck.getPlayerCard (localTurn, a) <= trumpHighest && playersCardDeck.getPlayerCard (localTurn, a) > trumpLowest) {
        trumpCount++;
      }
    }

    //count available cards again
    for (int a = 0; a < 8; a++) {
      if (playersCardDeck.getPlayerCard (localTurn, a) <= upperLimit && playersCardDeck.getPlayerCard (localTurn, a) > lowerLimit) {
        playerCanPlayCount++;
      }
    }
    followCardPointer = playerCanPlayCount;

    //array to save his cards that follows
    int[,] playerCanPlayCard = new int[followCardPointer, 2];
    playerCanPlayCount = 0;
    for (int b = 0; b < 8; b++) {
      int tempCardOnHand = playersCardDeck.getPlayerCard(localTurn, b);
      if (tempCardOnHand <= upperLimit && tempCardOnHand > lowerLimit && tempCardOnHand != 33) {
        playerCanPlayCard [playerCanPlayCount, 0] = b;
        playerCanPlayCard [playerCanPlayCount, 1] = tempCardOnHand;
        playerCanPlayCount++;
      }
    }

    if (followCardPointer != 0) {
      // The best follow card is numbered below the lead, so it wins and is played; otherwise the
      // weakest is given.
      if (playerCanPlayCard [0, 1] < playTable [0, 1]) {
        return playerCanPlayCard [0, 0];
      } else {
        return playerCanPlayCard [followCardPointer - 1, 0];
      }
    } else if (followCardPointer == 0 && trumpCount == 0) {

      for (int a = 0; a < 8; a++) {
        if (playersCardDeck.getPlayerCard (localTurn, a) <= trumpHighest && playersCardDeck.getPlayerCard (localTurn, a) > trumpLowest) {
          continue;
        }

        minSortedTrump = ((playersCardDeck.getPlayerCard (localTurn, a) < min) ? playersCardDeck.getPlayerCard (localTurn, a) : min);
        minTrumpIndex = ((minSortedTrump < min) ? a : minTrumpIndex);
        min = ((min > minSortedTrump) ? minSortedTrump : min);

      }
      return minTrumpIndex;
    } else {
      // No follow card but holding trump: play the first trump in the sorted hand, which is the
      // lowest-numbered.
      for (int a = 0; a < 8; a++) {
        if (playersCardDeck.getPlayerCard (localTurn, a) <= trumpHighest && playersCardDeck.getPlayerCard (localTurn, a) > trumpLowest) {
          return a;
        }
      }
    }
    return 0;
  }

  /// <summary>
  /// Returns the winning table row (0, 1 or 3), not a player index; only cards of the led suit are
  /// compared, lower number winning, and trumps are not considered.
  /// </summary>
  public int SinglePointDistributor ()
  {
    int j = (playTable [0, 1] - 1) / 8 + 1;
    int isHighest = 0;

    if ((playTable [1, 1] - 1) / 8 + 1 == j) {
      if (playTable [isHighest, 1] > playTable [1, 1]) {
        isHighest = 1;
      }
    }
    if ((playTable [3, 1] - 1) / 8 + 1 == j) {
      if (playTable [isHighest, 1] > playTable [3, 1]) {
        isHighest = 3;
      }
    }
    return isHighest;
  }
}
