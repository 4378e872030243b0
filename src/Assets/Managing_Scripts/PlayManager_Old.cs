/*
 * Picks the card an automated seat plays in a four-seat trick game and scores each finished trick.
 * Cards are ints 1..32 in four suits of eight (1-8, 9-16, 17-24, 25-32), and 33 marks an empty
 * hand slot or table row; pointDistributor treats a lower value as beating a higher one in the
 * same suit. managingPlay sends each seat, by its position in the trick, to playFirstCard or to
 * the second, third or fourth heuristic. Those read the static playTable (cards already on the
 * table) and tempDeck (cards from earlier tricks), then the choice is recorded, its hand slot is
 * blanked and PlayersCardDeck re-sorts. After four plays, pointDistributor appends the trick to
 * tempDeck, picks the winner and adds the trick's points by seat parity. SinglePlayManager,
 * SinglePlay and SinglePointDistributor form a separate path for seats 1 and 3.
 */
using UnityEngine;

/// <summary>
/// Most state is static, so every instance of this component and any other class share the same
/// playTable, tempDeck, scores and trump flag; working values for one decision live in instance
/// fields or locals.
/// </summary>
public class PlayManager_Old : MonoBehaviour 
{
    public BidManager bidManager;
    /// <summary>
    /// Used for getPlayerCard and reArrangeDeckAgain, while the static PlayersCardDeck.playerCard
    /// array is written directly by index.
    /// </summary>
    public PlayersCardDeck playersCardDeck;
    /// <summary>
    /// Chooses the hand slot for the lead, that is, when playSequence is 0.
    /// </summary>
    public PlayFirstCard playFirstCard;
    /// <summary>
    /// Set to true by the second, third and fourth heuristics when they go into their trump branch;
    /// pointDistributor lets trump-suit cards win only while it is true.
    /// </summary>
    public static bool isTrumpShown = false;
    /// <summary>
    /// Cards from finished tricks, four per trick appended by setTempDeck, so 32 entries hold eight
    /// tricks; 33 marks an unused entry.
    /// </summary>
    public static int[] tempDeck = new int[32];
    /// <summary>
    /// Next free tempDeck position, advanced by 4 on each setTempDeck call.
    /// </summary>
    public static int tempDeckIndexer;

    /// <summary>
    /// Holds the playSequence position (0..3) at which a trump branch last set isTrumpShown; -1
    /// until then.
    /// </summary>
    static public int trumpSeenBy = -1;
    
    /// <summary>
    /// One row per position in the current trick in play order: column 0 is the seat, column 1 the
    /// card value, and 33 in both means the row is empty.
    /// </summary>
    static public int[,] playTable = new int[4,2];
    /// <summary>
    /// Trick points won by even-numbered seats; totalPointNeg below holds those won by odd-numbered
    /// seats.
    /// </summary>
    public static int totalPointPos=0;
    public static int totalPointNeg=0;
	public static bool pairTriggered = false;
    /// <summary>
    /// Seat number of the last trick's winner, written by pointDistributor.
    /// </summary>
    public static int tableWinnerEveryTurn;

    /// <summary>
    /// Shared between managingPlay and setPlayTable: the chosen hand slot and the card value it
    /// held.
    /// </summary>
    int cardForTableAsIndex, cardToReturn;

    /// <summary>
    /// Trick position (0..3) copied in by managingPlay and used by setPlayTable as the playTable
    /// row to write.
    /// </summary>
    static int playSequence;
	int typeToPlay;
	int largestCardOnboard;
	int[,] cardOnTempDeck;
	int cardToPlay;

	//Trump Variables
	int trumpHighest; int trumpLowest; int bidOwner;int trumpType; int trumpCount; int lowestCardIndex;

	/// <summary>
	/// Rebuilt by each heuristic when the seat has no lead-suit card: one row per trump in hand,
	/// holding slot index and value, in slot order.
	/// </summary>
	int [,] trumpDeck;




	//Single Play
	int singlePlayIndex;
	int sequenceMapping, trumpOfSingle;
    
    
    
    
    
    
    /**
     * Manage the play sequence
     */

    //Play.....................................................................................................................
    public int managingPlay(int localTurn, int currentSequence)
    {              
        // Stored before any call below, because setPlayTable and the trump branches read the
        // static playSequence rather than a parameter.
        playSequence = currentSequence;

        // Each branch differs only in which chooser gives the slot; a sequence outside 0..3 skips
        // them all and returns the cardToReturn left from the previous call.
        if(playSequence == 0)
            {
                cardForTableAsIndex = playFirstCard.playFirstCard(localTurn);
                cardToReturn = PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex];
                // A chooser can return a slot that holds 33 (empty); falling back to slot 0 keeps
                // a real value being played, as long as slot 0 is filled.
                if(cardToReturn > 32)
                    {
                        cardForTableAsIndex = 0;
                        cardToReturn = PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex];
                    }
                // setPlayTable reads the card through getPlayerCard at cardForTableAsIndex, so it
                // runs before that slot is overwritten with 33.
                setPlayTable(localTurn);
                // Blanking the slot with 33 takes the card out of every later count, since the
                // heuristics only accept values up to 32.
                PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex] = 33;
                playersCardDeck.reArrangeDeckAgain(localTurn);                
            }
        else if(playSequence == 1)
            {
                cardForTableAsIndex = secondPlaySequence(localTurn);
                cardToReturn = PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex];
                if(cardToReturn > 32)
                    {
                        cardForTableAsIndex = 0;
                        cardToReturn = PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex];
                    }
                setPlayTable(localTurn);
                PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex] = 33;
                playersCardDeck.reArrangeDeckAgain(localTurn);
            }
        else if(playSequence == 2)
            {
                cardForTableAsIndex = thirdPlaySequence(localTurn);
                cardToReturn = PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex];
                if(cardToReturn > 32)
                    {
                        cardForTableAsIndex = 0;
                        cardToReturn = PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex];
                    }
                setPlayTable(localTurn);
                PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex] = 33;
                playersCardDeck.reArrangeDeckAgain(localTurn);
            }
        else if(playSequence == 3)
            {
                cardForTableAsIndex = forthPlaySequence(localTurn);
                cardToReturn = PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex];
                if(cardToReturn > 32)
                    {
                        cardForTableAsIndex = 0;
                        cardToReturn = PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex];
                    }
                setPlayTable(localTurn);
                PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex] = 33;
                playersCardDeck.reArrangeDeckAgain(localTurn);
            }
           
         // The card value, not the slot index, goes back to the caller.
         return cardToReturn;
    } 
       
        
    //Initial play table
    public void initialPlayTable()
    {
        // Marks all four trick rows empty; the 33 in column 1 also makes the suit lookup in the
        // heuristics give suit 0.
        for(int i=0 ; i<4 ; i++)
            {
                playTable[i,0] = 33;
                playTable[i,1] = 33;
            }
    }
    
    
    //Set Play Table
    public void setPlayTable(int localTurn)
    {
        // Writes the row for the current trick position: e.g. seat 2 playing third with slot 4
        // holding 19 gives playTable[2,0]=2 and playTable[2,1]=19.
        playTable[playSequence,0] = localTurn;
        playTable[playSequence,1] = playersCardDeck.getPlayerCard(localTurn, cardForTableAsIndex);
    }
    
    /// <summary>
    /// Copies the four table cards, in play order, into tempDeck from tempDeckIndexer onward; it
    /// does no bounds check, so a ninth call without the indexer moving back would write past entry
    /// 31.
    /// </summary>
    private void setTempDeck()
    {
        for(int i = 0; i < 4 ; i++)
            {
                tempDeck[tempDeckIndexer] = playTable[i,1];
                tempDeckIndexer++;
            }
    }

    /// <summary>
    /// Sets every tempDeck value to 33; tempDeckIndexer is left as it is, so later appends continue
    /// from wherever it stands.
    /// </summary>
    public void reSetTempDeck()
    {
        for(int i = 0 ; i < 32 ; i++)
            {
                tempDeck[i] = 33;
            }
    }


    
    
    /**
     * Play Logic
     */

    //Logic for 2nd Sequence
    public int secondPlaySequence(int localTurn)
    {   
        // Picks a slot for the seat playing second, using only the lead in playTable[0,1], the
        // seat's hand and earlier tricks in tempDeck; the return value is a hand slot index
        // (0..7).
        int cardOnBoardType;

        // A lead of 33 (empty row) falls to suit 0, which gives the range -8..0, so no hand card
        // counts as following suit.
        if(playTable[0,1] <= 8 ) cardOnBoardType = 1; // 1.Hearts 2.Diamons 3.Club 4.Space
        else if(playTable[0,1] <=16 ) cardOnBoardType = 2;
        else if(playTable[0,1] <= 24 ) cardOnBoardType = 3;
        else if(playTable[0,1] <= 32 ) cardOnBoardType = 4;
        else cardOnBoardType = 0;

        // Suit n covers values cardLowest+1..cardHighest, e.g. suit 3 gives 16 < v <= 24.
        int cardHighest = cardOnBoardType * 8; int cardLowest = cardHighest - 8;
        int typeToPlay = 0;
        
        //Parameters to Control Pairs
        int bigLow, bigMark = 32, smallMark = 32;

        int cardOnTable = 0;
        int playableCount = 0;
                
        //Trump Determination...................................
        bidOwner = BidManager.callOwner;
        // The trump suit is the bid owner's bid column 1 plus one, so 0 there means suit 1 (values
        // 1..8).
        trumpType = PlayersCardDeck.playerBid[bidOwner, 1] + 1;
        trumpHighest = trumpType * 8;
        trumpLowest = trumpHighest - 8;
        trumpCount = 0;
        //.......................................................
        //initiate temp array to store cards laying in temp deck
        int[] checkPairCard = new int[8];

        // 33 marks a rank position with no card from the lead suit in tempDeck.
        for (int i = 0; i < 8; i++) checkPairCard[i] = 33;
        //................................................................................
        for (int i=0;i<8;i++)
            {
                // Empty slots hold 33, which is above every cardHighest, so the count covers only
                // real lead-suit cards.
                if((playersCardDeck.getPlayerCard(localTurn,i) <= cardHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > cardLowest )
                    {
                        cardOnTable++;
                    }
            }

        playableCount = cardOnTable;
        // Two passes are needed because the array is sized by the first count; rows keep hand slot
        // order in column 0 and card value in column 1.
        int [,] playableCards = new int [cardOnTable,2];
        cardOnTable = 0;

        for (int i = 0; i < 8; i++)
            {
                int temp = playersCardDeck.getPlayerCard(localTurn,i);
                if( (temp <= cardHighest) && (temp > cardLowest) && (temp != 33))
                    {
                        playableCards[cardOnTable,0] = i;
                        playableCards[cardOnTable,1] = temp;
                        cardOnTable++;
                    }
            }

        // Each lead-suit card seen in earlier tricks goes to its rank position value%8-1, with
        // value%8 == 0 going to position 7: e.g. 11 goes to index 2 and 16 to index 7.
        for (int i = 0; i < 32 ; i++)
            {
                int temp = tempDeck[i];
                if( (temp <= cardHighest) && (temp > cardLowest) && (temp != 33) )
                    {
                        if(temp % 8 != 0)
                            {
                                checkPairCard[temp % 8 - 1] = temp;
                            }
                        else
                            {
                                checkPairCard[7] = temp;
                            }
                    }
            }
        
        cardOnTable = 0;
        // cardOnTable is reused here as the number of lead-suit cards already seen.
        for (int i = 0; i < 8; i++)
            {
                if(checkPairCard[i] != 33)
                    cardOnTable++;
            }

        smallMark = cardLowest;                

        // With one suit card it must be played, so no ranking is done.
        if(playableCount == 1)
            {
                return playableCards[0,0];
            }

        if(playableCards.Length != 0)
            {
                // Values 1, 9, 17 and 25 are the lowest of their suits, which no same-suit card
                // beats under pointDistributor, so the last listed suit card is given up.
                if(playTable[0,1] % 8 == 1 && playTable[0,1] < 33)
                    {
                        return playableCards[playableCount-1, 0];
                    }
                //Calling pair algorithm
                if(playTable[0,1] > playableCards[0,1])
                    {
                        // Reached when the seat's first suit card is lower than the lead;
                        // smallMark starts at cardLowest and rises once per seen card below that
                        // first card, scanning checkPairCard positions 0..seen count-1.
                        for(int i = 0 ; i < cardOnTable ; i++)
                            {
                                if(playableCards[0,1] > checkPairCard[i])
                                    {
                                        smallMark ++;
                                    }
                            }
                        // Example in suit 1: first suit card 2, card 1 seen earlier, so smallMark
                        // = 0+1 = 1 = 2-1 and the 2 is played; if the first card were 3 with only
                        // card 1 seen, smallMark 1 differs from 2 and the last listed suit card is
                        // played.
                        if(smallMark == playableCards[0,1]-1)
                            {
                                return playableCards[0,0];
                            }
                        else
                            return playableCards[playableCount -1, 0];
                    }
                else
                    return playableCards[playableCount -1, 0];

            }
        else
            {            
                // Reached when the seat holds no card of the led suit; the trumps in hand are
                // counted, then trumpDeck is sized and filled in slot order.
                if(playableCards.Length == 0)
                    {                    
                        for (int i = 0 ; i < 8 ; i++)
                            {
                                if((playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
                                    {
                                        trumpCount++;
                                    }
                            }
                        trumpDeck = new int [trumpCount,2];
                            
                        trumpCount = 0;
                        for(int i = 0 ; i < 8 ; i++)
                            {
                                if( (playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && (playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest ) )
                                    {
                                        trumpDeck[trumpCount,0] = i;
                                        trumpDeck[trumpCount,1] = playersCardDeck.getPlayerCard(localTurn,i);
                                        trumpCount++;
                                    }
                            }
                        //checking card on temp deck again
                        for (int i = 0; i < 8; i++) checkPairCard[i] = 33;
                            // checkPairCard is refilled with trump-suit cards from earlier tricks,
                            // by the same rank-position mapping as above.
                            for (int i = 0 ; i < 32 ; i++)
                                {
                                    int temp = tempDeck[i];
                                    if( (temp <= trumpHighest) && (temp > trumpLowest) )
                                        {
                                            if(temp % 8 != 0)
                                                {
                                                    checkPairCard[temp % 8 - 1] = temp;
                                                }
                                            else
                                                {
                                                    checkPairCard[7] = temp;
                                                }
                                        }
                                }
                            // When trump and lead suit are the same, this scan takes slot 0 as the
                            // start and moves to a card whose value%8 is larger, or whose value%8
                            // is 0: e.g. 10 (2) then 13 (5) moves to 13, and a later 16 (0) moves
                            // to 16.
                            if(trumpType == cardOnBoardType)
                                    {                                    
                                        for(int i = 0 ; i < 8 ; i++)
                                            {                  
                                                if(i == 0)
                                                {
                                                    typeToPlay = i;
                                                    bigMark = playersCardDeck.getPlayerCard(localTurn,i);
                                                }
                                                else
                                                {
                                                    if(playersCardDeck.getPlayerCard(localTurn,i) < 33)
                                                    {
                                                        bigLow =  (bigMark%8 < playersCardDeck.getPlayerCard(localTurn,i)%8) ? playersCardDeck.getPlayerCard(localTurn,i) : playersCardDeck.getPlayerCard(localTurn,i)%8 == 0 ? playersCardDeck.getPlayerCard(localTurn,i) : bigMark;

                                                        typeToPlay = bigLow != bigMark ? i : typeToPlay;
                                                        bigMark = bigMark != bigLow ? bigLow : bigMark;
                                                    }
                                                }
                                            }
                                        return typeToPlay;
                                    }
                                else
                                {
                                    // Lead values with value%8 of 1 to 4 are the ones
                                    // pointDistributor scores, so only then is trump played and
                                    // trump marked as shown.
                                    if(playTable[0,1]%8 == 1 || playTable[0,1]%8 == 2 || playTable[0,1]%8 == 3 || playTable[0,1]%8 == 4)
                                        {
                                            isTrumpShown = true;
                                            trumpSeenBy = playSequence;
                                            // With exactly two trumps and the first at rank
                                            // position value%8 == 2, the second trump is chosen if
                                            // card 1 appears at position 0 of the trump cards
                                            // seen, and the first otherwise.
                                            if(trumpCount == 2 && trumpDeck[0,1]%8 == 2) //A case where hearts two is only available
                                                {
                                                    if(checkPairCard[0] == 1)
                                                        return trumpDeck[1,0];
                                                    else
                                                        return trumpDeck[0,0];
                                                }
                                            else if(trumpCount == 0)
                                                {
                                                    // Without trumps, the non-trump card with the
                                                    // smallest value%8 is picked, keeping the first on
                                                    // ties: e.g. 10, 21, 16 give 2, 5, 0, so 16's slot
                                                    // wins; bigMark starts at 32 so any card qualifies.
                                                    for(int i = 0 ; i < 8 ; i++)
                                                        {
                                                            if((playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
                                                                continue;

                                                            bigLow =  playersCardDeck.getPlayerCard(localTurn,i)%8 < bigMark ? playersCardDeck.getPlayerCard(localTurn,i)%8 : bigMark;
                                                            typeToPlay = bigLow < bigMark ? i : typeToPlay;
                                                            bigMark = bigMark > bigLow ? bigLow : bigMark;
                                                        }
                                                    return typeToPlay;
                                                }
                                            else if(trumpCount != 0)
                                                {
                                                    // Same smallest-value%8 pick, but only among trump
                                                    // cards.
                                                    for(int i = 0 ; i < 8 ; i++)
                                                        {
                                                            if((playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
                                                            {
                                                                bigLow =  playersCardDeck.getPlayerCard(localTurn,i)%8 < bigMark ? playersCardDeck.getPlayerCard(localTurn,i)%8 : bigMark;
                                                                typeToPlay = bigLow < bigMark ? i : typeToPlay;
                                                                bigMark = bigMark > bigLow ? bigLow : bigMark;
                                                            }
                                                        }
                                                    return typeToPlay;
                                                }                                            
                                        }
                                    else
                                        {
                                            // A lead worth no points under pointDistributor gets
                                            // no trump: the smallest-value%8 non-trump card is
                                            // thrown.
                                            for(int i = 0 ; i < 8 ; i++)
                                            {
                                                if((playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
                                                    continue;

                                                bigLow =  playersCardDeck.getPlayerCard(localTurn,i)%8 < bigMark ? playersCardDeck.getPlayerCard(localTurn,i)%8 : bigMark;
                                                typeToPlay = bigLow < bigMark ? i : typeToPlay;
                                                bigMark = bigMark > bigLow ? bigLow : bigMark;
                                            }
                                            return typeToPlay;
                                        }
                                }
                    }
                else
                    {
                        // if there is a card to play
                        for(int i = 0 ; i < 8 ; i++)
                            {
                                if((playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
                                    continue;


                                bigLow =  playersCardDeck.getPlayerCard(localTurn,i) < bigMark ? playersCardDeck.getPlayerCard(localTurn,i) : bigMark;
                                typeToPlay = bigLow < bigMark ? i : typeToPlay;
                                bigMark = bigMark > bigLow ? bigLow : bigMark;
                            }
                        return typeToPlay;
                    }

        }                        
        return cardToPlay;
    }

    //Logic for 3rd Sequence
    public int thirdPlaySequence(int localTurn)
    {   
        // The steps up to the playableCount check match secondPlaySequence: the lead suit range,
        // the trump range from the bid owner, the hand's lead-suit cards and the lead-suit cards
        // seen in tempDeck.
        int cardOnBoardType;

        if(playTable[0,1] <= 8 ) cardOnBoardType = 1; // 1.Hearts 2.Diamons 3.Club 4.Space
        else if(playTable[0,1] <=16 ) cardOnBoardType = 2;
        else if(playTable[0,1] <= 24 ) cardOnBoardType = 3;
        else if(playTable[0,1] <= 32 ) cardOnBoardType = 4;
        else cardOnBoardType = 0;

        int cardHighest = cardOnBoardType * 8; int cardLowest = cardHighest - 8;
        int typeToPlay = 0;
        
        //Parameters to Control Pairs
        int bigLow, bigMark = 32, smallMark = 32;

        int cardOnTable = 0;
        int playableCount = 0;
                
        //Trump Determination...................................
        bidOwner = BidManager.callOwner;
        trumpType = PlayersCardDeck.playerBid[bidOwner, 1] + 1;
        trumpHighest = trumpType * 8;
        trumpLowest = trumpHighest - 8;
        trumpCount = 0;
        //.......................................................
        //initiate temp array to store cards laying in temp deck
        int[] checkPairCard = new int[8];

        for (int i = 0; i < 8; i++) checkPairCard[i] = 33;
        //................................................................................
        for (int i=0;i<8;i++)
            {
                if((playersCardDeck.getPlayerCard(localTurn,i) <= cardHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > cardLowest )
                    {
                        cardOnTable++;
                    }
            }

        playableCount = cardOnTable;
        int [,] playableCards = new int [cardOnTable,2];
        cardOnTable = 0;

        for (int i = 0; i < 8; i++)
            {
                int temp = playersCardDeck.getPlayerCard(localTurn,i);
                if( (temp <= cardHighest) && (temp > cardLowest) && (temp != 33))
                    {
                        playableCards[cardOnTable,0] = i;
                        playableCards[cardOnTable,1] = temp;
                        cardOnTable++;
                    }
            }

        for (int i = 0; i < 32 ; i++)
            {
                int temp = tempDeck[i];
                if( (temp <= cardHighest) && (temp > cardLowest) && (temp != 33) )
                    {
                        if(temp % 8 != 0)
                            {
                                checkPairCard[temp % 8 - 1] = temp;
                            }
                        else
                            {
                                checkPairCard[7] = temp;
                            }
                    }
            }
        

        cardOnTable = 0;
        for (int i = 0; i < 8; i++)
            {
                if(checkPairCard[i] != 33)
                    cardOnTable++;
            }

        smallMark = cardLowest;                

        // One suit card must be played as is.
        if(playableCount == 1)
            {
                return playableCards[0,0];
            }

        if(playableCards.Length != 0)
            {
                //trump check in between
                if( (playTable[1,1]%8 == 1) && (playTable[1,1] < 33) )
                    {
                        // If the second card has value%8 == 1 (lowest value in its suit), the last
                        // listed suit card is given up.
                        return playableCards[playableCount-1, 0];
                    }
                else if((playTable[0,1]%8 == 1) && (playTable[0,1] < 33) )
                    {
                        // If instead the lead has value%8 == 1, the first listed suit card is
                        // played.
                        return playableCards[0, 0];
                    }

                // When the second card is higher than the lead, the seen-card count is taken below
                // the lead value, then compared with the seat's first suit card as in
                // secondPlaySequence.
                if(playTable[1,1] > playTable[0,1] )
                    {
                        for(int i = 0 ; i < cardOnTable ; i++)
                            {
                                if(playTable[0,1] > checkPairCard[i])
                                    {
                                        smallMark ++;
                                    }
                            }
                        if(smallMark == playableCards[0,1]-1)
                            {
                                return playableCards[0,0];
                            }
                        else
                            return playableCards[playableCount -1, 0];
                    }
                else if(playTable[1,1] > playableCards[0,1])
                    {
                        // Otherwise, when the second card is higher than the seat's first suit
                        // card, the count is taken below that first card: e.g. first card 3 in
                        // suit 1 with cards 1 and 2 seen gives smallMark 0+2 = 2 = 3-1, so 3 is
                        // played.
                        for(int i = 0 ; i < cardOnTable ; i++)
                            {
                                if(playableCards[0,1] > checkPairCard[i])
                                    {
                                        smallMark ++;
                                    }
                            }
                            if(smallMark == playableCards[0,1]-1)
                            {
                                return playableCards[0,0];
                            }
                            else
                            return playableCards[playableCount -1, 0];
                    }
                else
                    return playableCards[playableCount -1, 0];

            }
        else
            {            
                // Reached when the seat holds no card of the led suit; trumpDeck and the
                // trump-suit checkPairCard are built as in secondPlaySequence.
                if(playableCards.Length == 0) // possibly there is a trump or not
                    {                    
                        for (int i = 0 ; i < 8 ; i++)
                            {
                                if((playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
                                    {
                                        trumpCount++;
                                    }
                            }
                        trumpDeck = new int [trumpCount,2];
                            
                        trumpCount = 0;
                        for(int i = 0 ; i < 8 ; i++)
                            {
                                if( (playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && (playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest ) )
                                    {
                                        trumpDeck[trumpCount,0] = i;
                                        trumpDeck[trumpCount,1] = playersCardDeck.getPlayerCard(localTurn,i);
                                        trumpCount++;
                                    }
                            }

                        //checking card on temp deck again
                        for (int i = 0; i < 8; i++) checkPairCard[i] = 33;
                            for (int i = 0 ; i < 32 ; i++)
                                {
                                    int temp = tempDeck[i];
                                    if( (temp <= trumpHighest) && (temp > trumpLowest) )
                                        {
                                            if(temp % 8 != 0)
                                                {
                                                    checkPairCard[temp % 8 - 1] = temp;
                                                }
                                            else
                                                {
                                                    checkPairCard[7] = temp;
                                                }
                                        }
                                }

                            //Let other player play trump in  between
                            if(trumpType == cardOnBoardType)
                                    {                                    
                                        // Same scan as secondPlaySequence for the case where trump
                                        // and lead suit match.
                                        for(int i = 0 ; i < 8 ; i++)
                                            {                  
                                                if(i == 0)
                                                {
                                                    typeToPlay = i;
                                                    bigMark = playersCardDeck.getPlayerCard(localTurn,i);
                                                }
                                                else
                                                {
                                                    if(playersCardDeck.getPlayerCard(localTurn,i) < 33)
                                                    {
                                                        bigLow =  (bigMark%8 < playersCardDeck.getPlayerCard(localTurn,i)%8) ? playersCardDeck.getPlayerCard(localTurn,i) : playersCardDeck.getPlayerCard(localTurn,i)%8 == 0 ? playersCardDeck.getPlayerCard(localTurn,i) : bigMark;

                                                        typeToPlay = bigLow != bigMark ? i : typeToPlay;
                                                        bigMark = bigMark != bigLow ? bigLow : bigMark;
                                                    }
                                                }
                                            }
                                        return typeToPlay;
                                    }
                                else
                                {
                                    // Trump is only considered when the second card has a scoring
                                    // value%8 of 1 to 4.
                                    if(playTable[1,1]%8 == 1 || playTable[1,1]%8 == 2 || playTable[1,1]%8 == 3 || playTable[1,1]%8 == 4)
                                        {
                                            // Trump is played when the lead is higher than the
                                            // second card or the second card is itself a trump;
                                            // trumpSeenBy records position 2.
                                            if(playTable[0,1] > playTable[1,1] || ((playTable[1,1] <= trumpHighest ) && playTable[1,1] > trumpLowest))
                                                {
                                                    isTrumpShown = true;
                                                    trumpSeenBy = playSequence;
                                                    if(trumpCount == 2 && trumpDeck[0,1]%8 == 2) //A case where hearts two is only available
                                                        {
                                                            if(checkPairCard[0] == 1)
                                                                return trumpDeck[1,0];
                                                            else
                                                                return trumpDeck[0,0];
                                                        }
                                                    else if((playTable[1,1] <= trumpHighest ) && playTable[1,1] > trumpLowest)
                                                    {
                                                        // Scans trumps from the last slot back and plays the
                                                        // first one below the second card's value: e.g.
                                                        // trumps 3, 5, 7 against a trump 6 gives 5.
                                                        for(int i = trumpCount - 1 ; i > -1 ; i--)
                                                        {
                                                            if(trumpDeck[i,1] < playTable[1,1])
                                                                {
                                                                    return trumpDeck[i,0];
                                                                }
                                                        }

                                                        // No trump is below the second card's trump, so the
                                                        // smallest raw non-trump value is played; bigMark
                                                        // starting at 32 means a 32 is never chosen and slot
                                                        // 0 is kept if nothing is lower.
                                                        for(int i = 0 ; i < 8 ; i++)
                                                        {
                                                            if((playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
                                                                continue;

                                                            bigLow =  playersCardDeck.getPlayerCard(localTurn,i) < bigMark ? playersCardDeck.getPlayerCard(localTurn,i) : bigMark;
                                                            typeToPlay = bigLow < bigMark ? i : typeToPlay;
                                                            bigMark = bigMark > bigLow ? bigLow : bigMark;
                                                        }
                                                        return typeToPlay;
                                                    }
                                                    else
                                                        {
                                                            // With no trump in hand this branch returns nothing
                                                            // and control reaches the final return of
                                                            // cardToPlay.
                                                            if(trumpCount != 0)
                                                                {
                                                                    for(int i = 0 ; i < 8 ; i++)
                                                                        {
                                                                            if((playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
                                                                                {
                                                                                    bigLow =  playersCardDeck.getPlayerCard(localTurn,i)%8 < bigMark ? playersCardDeck.getPlayerCard(localTurn,i)%8 : bigMark;
                                                                                    typeToPlay = bigLow < bigMark ? i : typeToPlay;
                                                                                    bigMark = bigMark > bigLow ? bigLow : bigMark;
                                                                                }
                                                                        }
                                                                    return typeToPlay;
                                                                }
                                                        }
                                                }
                                            else //normal play continue
                                                {
                                                    // When neither condition holds, the smallest-value%8
                                                    // non-trump card is thrown.
                                                    for(int i = 0 ; i < 8 ; i++)
                                                        {
                                                            if((playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
                                                                continue;

                                                            bigLow =  playersCardDeck.getPlayerCard(localTurn,i)%8 < bigMark ? playersCardDeck.getPlayerCard(localTurn,i)%8 : bigMark;
                                                            typeToPlay = bigLow < bigMark ? i : typeToPlay;
                                                            bigMark = bigMark > bigLow ? bigLow : bigMark;
                                                        }
                                                    return typeToPlay;
                                                }
                                        }
                                    else
                                        {
                                            // A second card that scores nothing gets no trump; the
                                            // smallest-value%8 non-trump card is thrown.
                                            for(int i = 0 ; i < 8 ; i++)
                                            {
                                                if((playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
                                                    continue;

                                                bigLow =  playersCardDeck.getPlayerCard(localTurn,i)%8 < bigMark ? playersCardDeck.getPlayerCard(localTurn,i)%8 : bigMark;
                                                typeToPlay = bigLow < bigMark ? i : typeToPlay;
                                                bigMark = bigMark > bigLow ? bigLow : bigMark;
                                            }
                                            return typeToPlay;
                                        }
                                }
                    }
                else
                    {
                        // if there is a card to play
                        for(int i = 0 ; i < 8 ; i++)
                            {
                                if((playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
                                    continue;

                                bigLow =  playersCardDeck.getPlayerCard(localTurn,i) < bigMark ? playersCardDeck.getPlayerCard(localTurn,i) : bigMark;
                                typeToPlay = bigLow < bigMark ? i : typeToPlay;
                                bigMark = bigMark > bigLow ? bigLow : bigMark;
                            }
                        return typeToPlay;
                    }

        }                        
        // Reached only by paths above that return nothing; cardToPlay is never assigned in this
        // class, so it gives slot 0.
        return cardToPlay;
    }
        
    

    //Logic for 4th Sequence
    public int forthPlaySequence(int localTurn)
    {
        
        // The steps up to the playableCount check match secondPlaySequence: the lead suit range,
        // the trump range, the hand's lead-suit cards and the lead-suit cards seen in tempDeck.
        int cardOnBoardType;

        if(playTable[0,1] <= 8 ) cardOnBoardType = 1; // 1.Hearts 2.Diamons 3.Club 4.Space
        else if(playTable[0,1] <=16 ) cardOnBoardType = 2;
        else if(playTable[0,1] <= 24 ) cardOnBoardType = 3;
        else if(playTable[0,1] <= 32 ) cardOnBoardType = 4;
        else cardOnBoardType = 0;

        int cardHighest = cardOnBoardType * 8; int cardLowest = cardHighest - 8;
        int typeToPlay = 0;
        
        //Parameters to Control Pairs
        int bigLow, bigMark = 32, smallMark = 32;

        int cardOnTable = 0;
        int playableCount = 0;
                
        //Trump Determination...................................
        bidOwner = BidManager.callOwner;
        trumpType = PlayersCardDeck.playerBid[bidOwner, 1] + 1;
        trumpHighest = trumpType * 8;
        trumpLowest = trumpHighest - 8;
        trumpCount = 0;
        //.......................................................
        //initiate temp array to store cards laying in temp deck
        int[] checkPairCard = new int[8];

        for (int i = 0; i < 8; i++) checkPairCard[i] = 33;
        //................................................................................
        for (int i=0;i<8;i++)
            {
                if((playersCardDeck.getPlayerCard(localTurn,i) <= cardHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > cardLowest )
                    {
                        cardOnTable++;
                    }
            }

        playableCount = cardOnTable;
        int [,] playableCards = new int [cardOnTable,2];
        cardOnTable = 0;

        for (int i = 0; i < 8; i++)
            {
                int temp = playersCardDeck.getPlayerCard(localTurn,i);
                if( (temp <= cardHighest) && (temp > cardLowest) && (temp != 33))
                    {
                        playableCards[cardOnTable,0] = i;
                        playableCards[cardOnTable,1] = temp;
                        cardOnTable++;
                    }
            }

        for (int i = 0; i < 32 ; i++)
            {
                int temp = tempDeck[i];
                if( (temp <= cardHighest) && (temp > cardLowest) && (temp != 33) )
                    {
                        if(temp % 8 != 0)
                            {
                                checkPairCard[temp % 8 - 1] = temp;
                            }
                        else
                            {
                                checkPairCard[7] = temp;
                            }
                    }
            }
        

        cardOnTable = 0;
        for (int i = 0; i < 8; i++)
            {
                if(checkPairCard[i] != 33)
                    cardOnTable++;
            }

        smallMark = cardLowest;                

        // One suit card must be played as is.
        if(playableCount == 1)
            {
                return playableCards[0,0];
            }

        if(playableCards.Length != 0)
            {
                //trump check in between
                if( (playTable[0,1]%8 == 1) && (playTable[0,1] < 33) || ((playTable[2,1]%8 == 1) && (playTable[1,1] < 33) ) )
                    {
                        // The last listed suit card is given up when the lead has value%8 == 1, or
                        // when the third card has value%8 == 1 and the second row is filled.
                        return playableCards[playableCount-1, 0];
                    }
                else if( (playTable[1,1]%8 == 1) && (playTable[1,1] < 33 ) )
                    {
                        // If the second card has value%8 == 1, the first listed suit card is
                        // played.
                        return playableCards[0, 0];
                    }

                
                
                // When the lead and the third card are both higher than the second card, the
                // second listed suit card is returned; playableCount is at least 2 here, so index
                // 1 exists, and the smallMark count above it is not used in the result.
                if( (playTable[0,1] > playTable[1,1] ) && ( playTable[1,1] < playTable[2,1] ))
                    {
                        // Counts seen cards below the second card's value, scanning positions
                        // 0..seen count-1.
                        for(int i = 0 ; i < cardOnTable ; i++)
                            {
                                if(playTable[1,1] > checkPairCard[i])
                                    {
                                        smallMark ++;
                                    }
                            }

                            return playableCards[1, 0];
                    }
                else if(playTable[1,1] > playableCards[0,1])
                    {
                        for(int i = 0 ; i < cardOnTable ; i++)
                            {
                                if(playableCards[0,1] > checkPairCard[i])
                                    {
                                        smallMark ++;
                                    }
                            }

                        // Same top-remaining test as secondPlaySequence: e.g. first suit card 2
                        // with card 1 seen gives 1 = 2-1, so 2 is played.
                        if(smallMark == playableCards[0,1]-1)
                            {
                                return playableCards[0,0];
                            }
                        else
                            return playableCards[playableCount -1, 0];

                        
                        
                    }
                else
                    return playableCards[playableCount -1, 0];
            }
        else
            {     

                // Reached when the seat holds no card of the led suit; trumpDeck and the
                // trump-suit checkPairCard are built as in secondPlaySequence.
                if(playableCards.Length == 0)//possibly there is a trump or not
                    {
                        for (int i = 0 ; i < 8 ; i++)
                            {
                                if((playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
                                    {
                                        trumpCount++;
                                    }
                            }
                        trumpDeck = new int [trumpCount,2];
                            
                        trumpCount = 0;
                        for(int i = 0 ; i < 8 ; i++)
                            {
                                if( (playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && (playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest ) )
                                    {
                                        trumpDeck[trumpCount,0] = i;
                                        trumpDeck[trumpCount,1] = playersCardDeck.getPlayerCard(localTurn,i);
                                        trumpCount++;
                                    }
                            }


                        //checking card on temp deck again
                        for (int i = 0; i < 8; i++) checkPairCard[i] = 33;
                            for (int i = 0 ; i < 32 ; i++)
                                {
                                    int temp = tempDeck[i];
                                    if( (temp <= trumpHighest) && (temp > trumpLowest) )
                                        {
                                            if(temp % 8 != 0)
                                                {
                                                    checkPairCard[temp % 8 - 1] = temp;
                                                }
                                            else
                                                {
                                                    checkPairCard[7] = temp;
                                                }
                                        }
                                }

                            // Same scan as secondPlaySequence for the case where trump and lead
                            // suit match.
                            if(trumpType == cardOnBoardType) // also block first play trump check
                                    {                                    
                                        for(int i = 0 ; i < 8 ; i++)
                                            {                  
                                                if(i == 0)
                                                {
                                                    typeToPlay = i;
                                                    bigMark = playersCardDeck.getPlayerCard(localTurn,i);
                                                }
                                                else
                                                {
                                                    if(playersCardDeck.getPlayerCard(localTurn,i) < 33)
                                                    {
                                                        bigLow =  (bigMark%8 < playersCardDeck.getPlayerCard(localTurn,i)%8) ? playersCardDeck.getPlayerCard(localTurn,i) : playersCardDeck.getPlayerCard(localTurn,i)%8 == 0 ? playersCardDeck.getPlayerCard(localTurn,i) : bigMark;

                                                        typeToPlay = bigLow != bigMark ? i : typeToPlay;
                                                        bigMark = bigMark != bigLow ? bigLow : bigMark;
                                                    }
                                                }
                                            }
                                        return typeToPlay;
                                    }
                                else if( (playTable[0,1] < playTable[1,1]) || (playTable[2,1] < playTable[1,1]) )
                                    {
                                        // Entered when the second card is higher than the lead or
                                        // higher than the third card; trumpSeenBy records position
                                        // 3.
                                        isTrumpShown = true;
                                        trumpSeenBy = playSequence;
                                        if(trumpCount == 2 && trumpDeck[0,1]%8 == 2) //A case where hearts two is only available
                                            {
                                                if(checkPairCard[0] == 1)
                                                    return trumpDeck[1,0];
                                                else
                                                    return trumpDeck[0,0];
                                            }
                                        else if((playTable[1,1] <= trumpHighest ) && playTable[1,1] > trumpLowest)
                                            {
                                                // Plays the trump in the highest slot whose value is
                                                // below the second card's trump value: e.g. trumps
                                                // 2, 5, 7 against 6 gives 5.
                                                for(int i = trumpCount - 1 ; i > -1 ; i--)
                                                {
                                                    if(trumpDeck[i,1] < playTable[1,1])
                                                        {
                                                            return trumpDeck[i,0];
                                                        }
                                                }
                                                // No trump is below the second card, so the smallest
                                                // raw non-trump value is played.
                                                for(int i = 0 ; i < 8 ; i++)
                                                {
                                                    if((playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
                                                        continue;

                                                    bigLow =  playersCardDeck.getPlayerCard(localTurn,i) < bigMark ? playersCardDeck.getPlayerCard(localTurn,i) : bigMark;
                                                    typeToPlay = bigLow < bigMark ? i : typeToPlay;
                                                    bigMark = bigMark > bigLow ? bigLow : bigMark;
                                                }
                                                return typeToPlay;
                                            }
                                        else
                                            {
                                                // Otherwise the trump with the smallest value%8 is
                                                // played, or, without trumps, the non-trump with the
                                                // smallest value%8.
                                                if(trumpCount != 0)
                                                    {
                                                        for(int i = 0 ; i < 8 ; i++)
                                                            {
                                                                if((playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
                                                                    {
                                                                        bigLow =  playersCardDeck.getPlayerCard(localTurn,i)%8 < bigMark ? playersCardDeck.getPlayerCard(localTurn,i)%8 : bigMark;
                                                                        typeToPlay = bigLow < bigMark ? i : typeToPlay;
                                                                        bigMark = bigMark > bigLow ? bigLow : bigMark;
                                                                    }
                                                            }
                                                        return typeToPlay;
                                                    }
                                                else
                                                    {
                                                        for(int i = 0 ; i < 8 ; i++)
                                                            {
                                                                if((playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
                                                                    continue;

                                                                bigLow =  playersCardDeck.getPlayerCard(localTurn,i)%8 < bigMark ? playersCardDeck.getPlayerCard(localTurn,i)%8 : bigMark;
                                                                typeToPlay = bigLow < bigMark ? i : typeToPlay;
                                                                bigMark = bigMark > bigLow ? bigLow : bigMark;
                                                            }
                                                        return typeToPlay;
                                                    }                                            
                                            }
                                    }
                                else if(( playTable[2,1] <= trumpHighest ) && playTable[2,1] > trumpLowest && trumpDeck.Length > 0 && trumpDeck[0,1] < playTable[2,1] )
                                    {                                    
                                        // Reached when the third card is a trump and the seat's
                                        // first trump is below it; the Length check keeps
                                        // trumpDeck[0,1] from being read on an empty array. The
                                        // last trump in slot order below the third card wins: e.g.
                                        // trumps 2, 5, 7 against 6 ends on 5.
                                        for(int j = 0 ; j < trumpCount ; j++)
                                            {
                                                if(trumpDeck[j,1] < playTable[2,1])
                                                    {
                                                        lowestCardIndex = trumpDeck[j,0];
                                                    }
                                            }
                                        // lowestCardIndex is an instance field, so it keeps its
                                        // value between calls, but the loop always sets it here
                                        // because trumpDeck[0,1] is already below the third card.
                                        return lowestCardIndex;
                                    }
                                
                    }
                else
                    {
                        for(int i = 0 ; i < 8 ; i++)
                            {
                                if((playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
                                    continue;

                                bigLow =  playersCardDeck.getPlayerCard(localTurn,i) < bigMark ? playersCardDeck.getPlayerCard(localTurn,i) : bigMark;
                                typeToPlay = bigLow < bigMark ? i : typeToPlay;
                                bigMark = bigMark > bigLow ? bigLow : bigMark;
                            }
                        return typeToPlay;
                    }

        }                        
        // Reached when no branch above returns, e.g. a void seat where the trump conditions fail;
        // cardToPlay is never assigned here, so slot 0 is played.
        return cardToPlay;
    }
    
    
    
    //Points logic and winner selection
    //Identify Point and Play Sequence in Table
    public int pointDistributor()
    {
        // The trick is appended to tempDeck before scoring, so it must be called once per finished
        // trick with all four rows filled.
        setTempDeck(); //Add ontable card to temp deck as soon as this gets called.
        // This reads the trump suit from BidManager.ownerTrumpCard, while the heuristics read it
        // from PlayersCardDeck.playerBid.
        trumpType = BidManager.ownerTrumpCard +1;
        // (v-1)/8+1 maps values to suits: 1..8 to 1, 9..16 to 2, e.g. 17 gives 16/8+1 = 3.
        int temp = (playTable[0,1]-1)/8 + 1;
        int counter = 0;
        int winner = 0;

        // Row 0 starts as the winner, and each later row can take over by the rules below.
        for (int i = 1 ; i < 4 ; i++ )
            {
                // A trump card counts only after trump is shown: it beats a non-trump winner
                // outright, or a trump winner if it is lower; temp then becomes the trump suit, so
                // plain lead-suit cards can no longer win.
                if( ((playTable[i,1]-1) / 8 + 1 == trumpType) && isTrumpShown ) // start
                    {
                        // Example: lead 10 (suit 2), trump suit 3 shown, then 12, 20, 9: 12 loses
                        // to 10, 20 takes over as a trump, and 9 is no longer in suit temp, so row
                        // 2 wins.
                        if( (playTable[winner,1]-1) / 8 + 1 == trumpType )
                            {
                                if(playTable[winner,1] > playTable[i,1])
                                    {
                                        winner = i;
                                        temp = trumpType;
                                    }
                            }
                        else
                            {
                                winner = i;
                                temp = trumpType;
                            }
                    }
                else if( ((playTable[i,1]-1)/8 + 1 == temp) && playTable[winner,1] > playTable[i,1] )
                    {                    
                        winner = i;
                    }
            }

        //calculate points
        for (int i = 0 ; i < 4 ; i++)
            {
                // Points per card by value%8: 1 scores 3, 2 scores 2, 3 or 4 score 1 and the rest
                // 0; e.g. cards 1, 10, 12, 7 give 3+2+1+0 = 6.
                if(playTable[i,1]%8 == 1) counter += 3;
                else if(playTable[i,1]%8 == 2) counter += 2;
                else if(playTable[i,1]%8 == 3 || playTable[i,1]%8 == 4) counter ++;
            }
                        
        // The winning seat is taken from column 0 of the winning row, not the row index.
        tableWinnerEveryTurn = playTable[winner,0];

        // Odd seats add to totalPointNeg and even seats to totalPointPos.
        if(playTable[winner,0] % 2 != 0)
            totalPointNeg += counter;
        else
            totalPointPos += counter;
        
        return playTable[winner,0];
    }
    
    //End of Play sequence management
    //Play SIngle..............................................................
    public int SinglePlayManager(int localTurn)
    {
		// SinglePlay gives a hand slot; a slot holding 33 falls back to slot 0, the same as in
		// managingPlay.
		cardForTableAsIndex = SinglePlay(localTurn); //got card index
        cardToReturn = PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex];
		if(cardToReturn == 33)
			{
				cardForTableAsIndex = 0;
				cardToReturn = PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex];
			}
		// Only seats 1 and 3 are written, into the row with their own number and only the card
		// column; other seats change no table row.
		if(localTurn == 1)
			playTable[1,1] = cardToReturn;
		else if(localTurn == 3)
			playTable[3,1] = cardToReturn; 

        // As in managingPlay, the slot is blanked after its value is read and the hand is
        // re-sorted.
        PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex] = 33;
        playersCardDeck.reArrangeDeckAgain(localTurn);

        return cardToReturn;
    }

    /// <summary>
    /// Picks a hand slot against the lead in playTable[0,1], using the trump suit held in
    /// trumpOfSingle instead of the bid.
    /// </summary>
    public int SinglePlay(int localTurn)
    {
		int typeToPlay = 0; int cardHighest; int bigLow, bigMark = 32; int cardOnTable = 0; int playableCount = 0;

		// Unlike the other heuristics this uses arithmetic, so a lead of 33 gives suit 5 and the
		// range 32..40.
		int cardOnBoardType = (playTable[0,1] - 1) / 8 + 1; //Exact value of card on board
		cardHighest = cardOnBoardType * 8; int cardLowest = cardHighest - 8;

		// The trump range is the eight values of suit trumpOfSingle, e.g. 2 gives 9..16;
		// trumpCount is reset before the hand is counted.
		trumpType = trumpOfSingle;trumpHighest = trumpType * 8; trumpLowest = trumpHighest - 8; trumpCount = 0;
		//............................................................................
		for (int i=0;i<8;i++)
			{
				// Counts trumps first, so the void case below can choose between throwing and
				// trumping.
				if(playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
					{
						trumpCount ++;
					}
			}		
		for (int i=0;i<8;i++)
			{
				if((playersCardDeck.getPlayerCard(localTurn,i) <= cardHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > cardLowest )
					{
						cardOnTable++;
					}
			}
		playableCount = cardOnTable;
		int [,] playableCards = new int [cardOnTable,2];
		cardOnTable = 0;

		for (int i = 0; i < 8; i++)
			{
				int temp = playersCardDeck.getPlayerCard(localTurn,i);
				if( (temp <= cardHighest) && (temp > cardLowest) && (temp != 33))
					{
						playableCards[cardOnTable,0] = i;
						playableCards[cardOnTable,1] = temp;
						cardOnTable++;
					}
			}
		// With suit cards, the first listed one is played if it is below the lead, otherwise the
		// last listed one: e.g. lead 5 with suit cards 3 and 7 plays 3.
		if(playableCount != 0)
			{
				if(playableCards[0,1] < playTable[0,1])
					{
						return playableCards[0,0];
					}
				else
					return playableCards[playableCount-1,0];
			}
        else if(playableCount == 0 && trumpCount == 0)
			{               
				// Without suit or trump cards, the smallest raw value below 32 is thrown; if none
				// is below 32, slot 0 stays chosen.
				for(int i = 0 ; i < 8 ; i++)
					{
						if((playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest ) && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
							continue;

						bigLow =  playersCardDeck.getPlayerCard(localTurn,i) < bigMark ? playersCardDeck.getPlayerCard(localTurn,i) : bigMark;
						typeToPlay = bigLow < bigMark ? i : typeToPlay;
						bigMark = bigMark > bigLow ? bigLow : bigMark;
					}
				return typeToPlay;
			}
		else
			{
				// Void in the lead suit but holding trumps: the first trump in slot order is
				// played.
				for(int i = 0 ; i < 8 ; i++)
					{
						if(playersCardDeck.getPlayerCard(localTurn,i) <= trumpHighest && playersCardDeck.getPlayerCard(localTurn,i) > trumpLowest )
							return i;
					}
			}
		// Kept for the compiler, since the else branch above always finds a trump when trumpCount
		// is not 0.
		return 0; 
    }

    /// <summary>
    /// Decides the winner between row 0 and rows 1 and 3, ignoring row 2 and trump, and returns the
    /// row index (0, 1 or 3), not a seat read from column 0.
    /// </summary>
    public int SinglePointDistributor()
    {

        // Lead suit by the same (v-1)/8+1 mapping as pointDistributor.
        int temp = (playTable[0,1]-1)/8 + 1;
        int winner = 0;

        // Row 1 wins if it follows the lead suit with a lower value: e.g. lead 5 against 3 gives
        // row 1.
        if( ((playTable[1,1]-1) / 8 + 1 == temp) && playTable[winner,1] > playTable[1,1] )
            {                    
                winner = 1;
            }
        // Row 3 is compared against whichever row is winning so far: continuing the example, a 4
        // in row 3 does not beat 3, so row 1 stays.
        if( ((playTable[3,1]-1) / 8 + 1 == temp) && playTable[winner,1] > playTable[3,1] )
            {                    
                winner = 3;
            }

        // No points are added here, unlike pointDistributor, and tempDeck is not updated.
        return winner;
    }
}
