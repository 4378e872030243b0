/*
 * Chooses the card a player puts on the table in a four-seat trick, and scores finished tricks.
 * Cards are ints 1–32 in four suits of eight: (card − 1) / 8 + 1 gives the suit, and card % 8
 * gives its place in the suit, where 0 means place 8. Within a suit the lower number wins, so
 * place 1 is the highest card, and 33 marks an empty slot. managingPlay sends each turn, by its
 * seat in the trick, to playFirstCard or to the second-, third- or fourth-seat chooser, records
 * the card in the static playTable and empties the hand slot. pointDistributor then picks the
 * trick winner, adds the points and appends the trick to tempDeck, the played-card history that
 * every chooser reads. SinglePlayManager, SinglePlay and SinglePointDistributor form a separate
 * flow that writes rows 1 and 3 and judges rows 0, 1 and 3.
 */
using UnityEngine;
using UnityEngine.UI;


public class PlayManager : MonoBehaviour
{

    /// <summary>
    /// Set when a player with none of the led suit answers a lead worth points. pointDistributor
    /// lets trump cards win a trick only while this is true, and being static it carries over to
    /// later tricks.
    /// </summary>
    public static bool isTrumpShown = false;
    /// <summary>
    /// History of cards from finished tricks, filled four at a time by setTempDeck at
    /// tempDeckIndexer, with 33 in unused entries. The choosers scan it to learn which higher cards
    /// of a suit are already gone.
    /// </summary>
    public static int[] tempDeck = new int[32];
    /// <summary>
    /// The current trick. The row is the seat order in the trick (0 leads), column 0 holds the
    /// player and column 1 the card, and 33 means not yet played.
    /// </summary>
    public static int[,] playTable = new int[4, 2];
    public BidManager bidManager;
    public PlayersCardDeck playersCardDeck;
    /// <summary>
    /// Trick points of even-numbered players; totalPointNeg collects those of odd-numbered players.
    /// </summary>
    public static int totalPointPos = 0;
    public static int totalPointNeg = 0;

    public PlayFirstCard playFirstCard;
    /// <summary>
    /// Next free position in tempDeck. Each scored trick advances it by 4, so eight tricks fill all
    /// 32 entries.
    /// </summary>
    public static int tempDeckIndexer;
    /// <summary>
    /// Hand slot (0–7) chosen for the current turn. setPlayTable reads the card through it, so it
    /// must be set before that call.
    /// </summary>
    private int cardForTableAsIndex;
    private int cardToReturn;
    /// <summary>
    /// Seat of the current turn within the trick (0–3). managingPlay sets it and setPlayTable uses
    /// it as the playTable row.
    /// </summary>
    private static int playSequence;
    private int typeToPlay;
    private int largestCardOnboard;
    private int[,] cardOnTempDeck;
    private int cardToPlay;
    /// <summary>
    /// Player who won the last trick scored by pointDistributor.
    /// </summary>
    public static int tableWinnerEveryTurn;
    private int trumpHighest;
    private int trumpLowest;
    private int bidOwner;
    
    private int trumpType;
    private int trumpCount;
    private int lowestCardIndex;

    /// <summary>
    /// Trump cards in the hand as [slot, value] pairs in slot order. The choosers rebuild it
    /// whenever the player has none of the led suit.
    /// </summary>
    private int[,] trumpDeck;
    public static bool pairTriggered = false;
    private int singlePlayIndex;
   
    private int sequenceMapping;
    /// <summary>
    /// Suit number SinglePlay uses as trump; times 8 it gives the top value of that suit.
    /// </summary>
    private int trumpOfSingle;

  
    /// <summary>
    /// Plays one card for localTurn at seat currentSequence of the trick and returns its value.
    /// Each branch picks a slot, reads the card, records it in playTable, writes 33 into the slot
    /// and asks playersCardDeck to rearrange the hand. For a currentSequence outside 0–3 nothing is
    /// played and the previous cardToReturn is returned.
    /// </summary>
    public int managingPlay(int localTurn, int currentSequence)
    {
        // Kept in the static field so setPlayTable can use it as the playTable row.
        playSequence = currentSequence;
        
          if (playSequence == 0)
         {
             // The lead card comes from playFirstCard rather than from the choosers in this class.
             cardForTableAsIndex = playFirstCard.playFirstCard(localTurn);
             cardToReturn = PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex];
             setPlayTable(localTurn);
             // The slot is emptied only after setPlayTable has read the card from it; in the
             // reverse order the table would record 33.
             PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex] = 33;
             playersCardDeck.reArrangeDeckAgain(localTurn);

         }
         else if (playSequence == 1)
         {

             cardForTableAsIndex = secondPlaySequence(localTurn);
             cardToReturn = PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex];
             setPlayTable(localTurn);

             PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex] = 33;
             playersCardDeck.reArrangeDeckAgain(localTurn);


         }
         else if (playSequence == 2)
         {
             cardForTableAsIndex = thirdPlaySequence(localTurn);
             cardToReturn = PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex];
             setPlayTable(localTurn);

             PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex] = 33;
             playersCardDeck.reArrangeDeckAgain(localTurn);

         }
         else if (playSequence == 3)
         {
             cardForTableAsIndex = forthPlaySequence(localTurn);
             cardToReturn = PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex];
             setPlayTable(localTurn);

             PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex] = 33;
             playersCardDeck.reArrangeDeckAgain(localTurn);

          }

        return cardToReturn;
       
    }

    /// <summary>
    /// Marks all four seats of the trick as empty before a new trick.
    /// </summary>
    public void initialPlayTable()
    {
        for (int i = 0; i < 4; i++)
        {
            playTable[i, 0] = 33;
            playTable[i, 1] = 33;
        }
    }

    /// <summary>
    /// Writes the player and the card in slot cardForTableAsIndex to row playSequence, so both
    /// fields must already be set for this turn.
    /// </summary>
    public void setPlayTable(int localTurn)
    {
        playTable[playSequence, 0] = localTurn;
        playTable[playSequence, 1] = playersCardDeck.getPlayerCard(localTurn, cardForTableAsIndex);

    }


    /// <summary>
    /// Appends the four cards of the finished trick to the history so that later choosers see them.
    /// tempDeckIndexer must be at most 28 on entry for the writes to stay inside the 32 entries.
    /// </summary>
    private void setTempDeck()
    {
        for (int i = 0; i < 4; i++)
        {
            tempDeck[tempDeckIndexer] = playTable[i, 1];
            tempDeckIndexer++;
        }
    }

    /// <summary>
    /// Clears the history to 33 for a new deal; tempDeckIndexer is left unchanged.
    /// </summary>
    public void reSetTempDeck()
    {
        for (int i = 0; i < 32; i++)
        {
            tempDeck[i]= 33;
        }
    }
    /// <summary>
    /// Chooses the hand slot for the second card of a trick, following the led suit when it can.
    /// With one card of that suit it plays it. With several it plays the last in slot order, unless
    /// the first one outranks the lead and every higher card of the suit is already in tempDeck.
    /// With none of the led suit it may trump a lead in places 1–4, setting isTrumpShown, and
    /// otherwise discards through LowestReturn.
    /// </summary>
    public int secondPlaySequence(int localTurn)
    {
        int highestCardIndex = 0;
        // Suit of the lead card, 1–4. An empty lead (33) gives 0, so no hand card matches.
        int playTableTypeTemp1 = playTable[0, 1] <= 8 ? 1 : playTable[0, 1] <= 16 ? 2 : playTable[0, 1] <= 24 ? 3 : playTable[0, 1] <= 32 ? 4 : 0;
        // The led suit occupies values in (lowestCardTemp1, highestCardTemp1]; suit 2 gives 8 and
        // 16, which covers 9–16.
        int highestCardTemp1 = playTableTypeTemp1 * 8;
        int lowestCardTemp1 = highestCardTemp1 - 8;
        int sameTypeCard = 0;
        int comparer = 0;
        int bigCardIndex = 0;
        bidOwner = BidManager.callOwner;
        // ownerTrumpCard is a 0-based suit, so 1 is added to match the 1-based suit numbers above.
        trumpType = (BidManager.ownerTrumpCard) + 1;
        trumpHighest = trumpType * 8;
        trumpLowest = trumpHighest - 8;
        trumpCount = 0;
        // diffCheckDeck[r] will hold the played card whose place is r + 1 (place 8 at index 7), or
        // 33 if that card has not been played.
        int[] diffCheckDeck = new int[8];
        for (int j = 0; j < 8; j++)
        {
            diffCheckDeck[j] = 33;
        }
        // This pass only counts the matching cards, so that sameTypeArray can be sized exactly.
        for (int i = 0; i < 8; i++)
        {
            if (playersCardDeck.getPlayerCard(localTurn, i) <= highestCardTemp1 && playersCardDeck.getPlayerCard(localTurn, i) > lowestCardTemp1)
            {
                sameTypeCard++;
            }


        }
        comparer = sameTypeCard;
        // Rows are [hand slot, card value] in slot order. With no matching card the array has zero
        // rows, and only the comparer == 0 branch runs, which does not index it.
        int[,] sameTypeArray = new int[comparer, 2];
        sameTypeCard = 0;

        for (int i = 0; i < 8; i++)
        {
            int temp = playersCardDeck.getPlayerCard(localTurn, i);
            if (temp <= highestCardTemp1 && temp > lowestCardTemp1&& temp != 33)
            {
                sameTypeArray[sameTypeCard, 0] = i;
                sameTypeArray[sameTypeCard, 1] = temp;
                sameTypeCard++;
            }
        }

        // Only finished tricks are seen here, because pointDistributor adds the current trick to
        // tempDeck after it ends.
        for (int i = 0; i < 32; i++)
        {
            int temp = tempDeck[i];
            if (temp <= highestCardTemp1 && temp > lowestCardTemp1 && temp != 33)
            {

                if (temp % 8 != 0)
                {
                    diffCheckDeck[(temp % 8) - 1] = temp;
                }
                else
                {
                    diffCheckDeck[7] = temp;
                }
            }

        }
        // sameTypeCard now counts cards of the led suit already played, and it limits the scan of
        // diffCheckDeck below.
        sameTypeCard = 0;
        for (int i = 0; i < 8; i++)
        {
            if (diffCheckDeck[i] != 33)
            {
                sameTypeCard++;
            }
        }

        // Starts just below the suit, so counting the played higher cards lands on the card's
        // value minus 1 when none of them remain. Example: suit 2, own card 10, card 9 in history;
        // sameTypeCard is 1, and 10 > 9 gives 9, which equals 10 − 1, so card 10 is played.
        bigCardIndex = lowestCardTemp1;
        if (comparer == 1)
        {
            return sameTypeArray[0, 0];
        }
        else if (comparer != 0)
        {
            // The lead is a place-1 card, so it cannot be beaten and the last matching card in
            // slot order is given up.
            if (playTable[0, 1] % 8 == 1 && playTable[0, 1] < 33)
            { return sameTypeArray[comparer - 1, 0]; }
            else if (playTable[0, 1] > sameTypeArray[0, 1])
            {
                // Entries still at 33 never count, because no card value exceeds 33.
                for (int i = 0; i < sameTypeCard; i++)
                {
                    if (sameTypeArray[0, 1] > diffCheckDeck[i])
                    { bigCardIndex++; }
                }
                if (bigCardIndex == sameTypeArray[0, 1] - 1)
                {
                    return sameTypeArray[0, 0];
                }
                else
                {
                    return sameTypeArray[comparer - 1, 0];
                }
            }
            else
            {
                return sameTypeArray[comparer - 1, 0];
            }
        }

        else if (comparer == 0)
        {
            // The player has none of the led suit, so trump cards are gathered, counted first so
            // that trumpDeck can be sized.
            for (int i = 0; i < 8; i++)
            {
                if (playersCardDeck.getPlayerCard(localTurn, i) <= trumpHighest && playersCardDeck.getPlayerCard(localTurn, i) > trumpLowest)
                { trumpCount++; }
            }
            trumpDeck = new int[trumpCount, 2];
            trumpCount = 0;
            for (int j = 0; j < 8; j++)
            {

                if (playersCardDeck.getPlayerCard(localTurn, j) <= trumpHighest && playersCardDeck.getPlayerCard(localTurn, j) > trumpLowest)
                {
                    trumpDeck[trumpCount, 0] = j;
                    trumpDeck[trumpCount, 1] = playersCardDeck.getPlayerCard(localTurn, j);
                    trumpCount++;
                }
            }
            for (int j = 0; j < 8; j++)
            {
                diffCheckDeck[j] = 33;
            }
            // Rebuilds diffCheckDeck for the trump suit, with the same place-by-index layout as
            // above.
            for (int i = 0; i < 32; i++)
            {
                int temp = tempDeck[i];
                if (temp <= trumpHighest && temp > trumpLowest)
                {

                    if (temp % 8 != 0)
                    {
                        diffCheckDeck[(temp % 8) - 1] = temp;
                    }
                    else
                    {
                        diffCheckDeck[7] = temp;
                    }
                }

            }
           
            // Trump was led and the hand has none of that suit, so there is no trump to play and
            // the lowest-ranked card is discarded.
            if (trumpType == playTableTypeTemp1)
            {
                highestCardIndex = LowestReturn(localTurn);
                return highestCardIndex;
            }
            else
            {
                // Only a lead in places 1–4, the cards pointDistributor scores, brings on a trump.
                if ((playTable[0, 1] % 8 == 1 || playTable[0, 1] % 8 == 2 || playTable[0, 1] % 8 == 3 || playTable[0, 1] % 8 == 4))
                {
                    // Raised even when the hand holds no trump, so pointDistributor treats trump
                    // cards as winners from this trick on.
                    isTrumpShown = true;
                    // With exactly two trumps, the first at place 2: the second trump is played if
                    // diffCheckDeck[0] holds the value 1, otherwise the place-2 trump.
                    if (trumpCount == 2 && trumpDeck[0, 1] % 8 == 2)
                    {
                        if (diffCheckDeck[0]==1)
                        {
                            return trumpDeck[1, 0];
                        }
                        return trumpDeck[0, 0];

                    }
                    else if (trumpCount == 0)
                    {

                        // With no trump in hand, LowestReturnWithinType finds no card in range and
                        // returns slot 0.
                        highestCardIndex = LowestReturnWithinType(localTurn, trumpHighest, trumpLowest);
                        return highestCardIndex;
                    }
                    else if (trumpCount != 0)
                    {

                        // Plays the trump with the lowest place in the suit.
                        highestCardIndex = LowestReturnWithinType(localTurn, trumpHighest, trumpLowest);
                        return highestCardIndex;

                    }
                }
                else
                {
                    // The lead carries no points, so the lowest-ranked card is thrown instead of a
                    // trump.
                    highestCardIndex = LowestReturn(localTurn);
                    return highestCardIndex;
                }

            }

        }
        else
        {
            highestCardIndex = LowestReturn(localTurn);
            return highestCardIndex;
        }
        return cardToPlay;
    }

    /// <summary>
    /// Chooses the third card of a trick. Holding several cards of the led suit, it plays the last
    /// in slot order when the second card is place 1 or a trump. Otherwise it weighs which of the
    /// first two cards is ahead and whether its first matching card is the highest one left. With
    /// none of the led suit, it trumps a second card in places 1–4 that either has a smaller value
    /// than the lead or is itself trump, beating a trumped second card where the hand allows.
    /// </summary>
    public int thirdPlaySequence(int localTurn)
    {
        int highestCardIndex = 0;
        // Suit of the lead card, 1–4, or 0 for an empty lead.
        int playTableTypeTemp = playTable[0, 1] <= 8 ? 1 : playTable[0, 1] <= 16 ? 2 : playTable[0, 1] <= 24 ? 3 : playTable[0, 1] <= 32 ? 4 : 0;
        int highestCardTemp = playTableTypeTemp * 8;
        int lowestCardTemp = highestCardTemp - 8;
        int sameTypeCard = 0;
        int comparer = 0;
        int bigCardIndex = 0;
        bidOwner = BidManager.callOwner;
        trumpType = (BidManager.ownerTrumpCard)+1;
        trumpHighest = trumpType * 8;
        trumpLowest = trumpHighest - 8;
        trumpCount = 0;
        int[] diffCheckDeck = new int[8];
        for (int j = 0; j < 8; j++)
        {
            diffCheckDeck[j] = 33;
        }
        for (int i = 0; i < 8; i++)
        {
            if (playersCardDeck.getPlayerCard(localTurn, i) <= highestCardTemp && playersCardDeck.getPlayerCard(localTurn, i) > lowestCardTemp)
            {
                sameTypeCard++;
            }


        }
        comparer = sameTypeCard;
        int[,] sameTypeArray = new int[comparer, 2];
        sameTypeCard = 0;

        for (int i = 0; i < 8; i++)
        {
            int temp = playersCardDeck.getPlayerCard(localTurn, i);
            if (temp <= highestCardTemp && temp > lowestCardTemp && temp != 33)
            {
                sameTypeArray[sameTypeCard, 0] = i;
                sameTypeArray[sameTypeCard, 1] = temp;
                sameTypeCard++;
            }
        }

        for (int i = 0; i < 32; i++)
        {
            int temp = tempDeck[i];
            if (temp <= highestCardTemp && temp > lowestCardTemp && temp != 33)
            {

                if (temp % 8 != 0)
                {
                    diffCheckDeck[(temp % 8) - 1] = temp;
                }
                else
                {
                    diffCheckDeck[7] = temp;
                }
            }

        }
        sameTypeCard = 0;
        for (int i = 0; i < 8; i++)
        {
            if (diffCheckDeck[i] != 33)
            {
                sameTypeCard++;
            }
        }

        bigCardIndex = lowestCardTemp;
        if (comparer == 1)
        {
            return sameTypeArray[0, 0];
        }
        else if (comparer != 0)
        {
            // The second card is a place-1 card, so the last matching card is given up.
            if (playTable[1, 1] % 8 == 1 && playTable[1, 1] < 33)
            { return sameTypeArray[comparer - 1, 0]; }
            else if (CheckForTrumpWinner(3))
            {
                // The lead is a place-1 card, so the first matching card in slot order is played.
                if (playTable[0, 1] % 8 == 1 && playTable[0, 1] < 33)
                { return sameTypeArray[0, 0]; }
                else if (playTable[1, 1] > playTable[0, 1])
                {
                    for (int i = 0; i < sameTypeCard; i++)
                    {

                        if (playTable[0, 1] > diffCheckDeck[i])
                        { bigCardIndex++; }
                    }
                    if (bigCardIndex == sameTypeArray[0, 1] - 1)
                    {
                        return sameTypeArray[0, 0];
                    }
                    else
                    {
                        return sameTypeArray[comparer - 1, 0];
                    }

                }
                else
                {
                    // The second card is ahead. The first matching card is played only if it beats
                    // the second card and every higher card of its suit is gone.
                    if (playTable[1, 1] > sameTypeArray[0, 1])
                    {
                        for (int i = 0; i < sameTypeCard; i++)
                        {
                            if (sameTypeArray[0, 1] > diffCheckDeck[i])
                            { bigCardIndex++; }
                        }
                        if (bigCardIndex == sameTypeArray[0, 1] - 1)
                        {
                            return sameTypeArray[0, 0];
                        }
                        else
                        {
                            return sameTypeArray[comparer - 1, 0];
                        }
                    }
                    else
                    {
                        return sameTypeArray[comparer - 1, 0];
                    }
                }

            }
            else
            {
                
                // The second player trumped, so the last matching card in slot order is given up.
                return sameTypeArray[comparer - 1, 0];
            }
        }


        else if (comparer == 0)
        {
            for (int i = 0; i < 8; i++)
            {
                if (playersCardDeck.getPlayerCard(localTurn, i) <= trumpHighest && playersCardDeck.getPlayerCard(localTurn, i) > trumpLowest)
                { trumpCount++; }
            }
            trumpDeck = new int[trumpCount, 2];
            trumpCount = 0;
            for (int j = 0; j < 8; j++)
            {

                if (playersCardDeck.getPlayerCard(localTurn, j) <= trumpHighest && playersCardDeck.getPlayerCard(localTurn, j) > trumpLowest)
                {
                    trumpDeck[trumpCount, 0] = j;
                    trumpDeck[trumpCount, 1] = playersCardDeck.getPlayerCard(localTurn, j);
                    trumpCount++;
                }
            }
            for (int j = 0; j < 8; j++)
            {
                diffCheckDeck[j] = 33;
            }
            for (int i = 0; i < 32; i++)
            {
                int temp = tempDeck[i];
                if (temp <= trumpHighest && temp > trumpLowest)
                {

                    if (temp % 8 != 0)
                    {
                        diffCheckDeck[(temp % 8) - 1] = temp;
                    }
                    else
                    {
                        diffCheckDeck[7] = temp;
                    }
                }

            }

            // Trump was led and the hand has none of it, so the lowest-ranked card is discarded.
            if (trumpType == playTableTypeTemp)
            {
                highestCardIndex = LowestReturn(localTurn);
                return highestCardIndex;
            }
            else
            {
                // Only a second card in places 1–4 can bring on a trump.
                if ((playTable[1, 1] % 8 == 1 || playTable[1, 1] % 8 == 2 || playTable[1, 1] % 8 == 3 || playTable[1, 1] % 8 == 4))
                {

                    // Trumps when the second card has a smaller value than the lead or is itself
                    // trump.
                    if (playTable[0, 1] > playTable[1, 1] || (playTable[1, 1] <= trumpHighest && playTable[1, 1] > trumpLowest ))
                    {
                        isTrumpShown = true;
                        if (trumpCount == 2 && trumpDeck[0, 1] % 8 == 2)
                        {
                            if (diffCheckDeck[0] == 1)
                            {
                                return trumpDeck[1, 0];
                            }
                            return trumpDeck[0, 0];

                        }
                        else if (playTable[1,1]<=trumpHighest&&playTable[1,1]>trumpLowest)
                        {
                            int trumpIndex = trumpCount - 1;
                            for (; trumpIndex > -1; trumpIndex--)
                            {
                                if (trumpDeck[trumpIndex, 1] < playTable[1, 1])
                                {
                                    return trumpDeck[trumpIndex, 0];
                                   
                                }
                            }
                            // No trump in hand beats the second card, so the lowest-ranked trump
                            // is played.
                            trumpIndex = 0;
                            highestCardIndex = LowestReturnWithinType(localTurn, trumpHighest, trumpLowest);
                            return highestCardIndex;
                        }
                        else if (trumpCount != 0)
                        {

                            highestCardIndex = LowestReturnWithinType(localTurn, trumpHighest, trumpLowest);
                            return highestCardIndex;

                        }
                    }
                    else
                    {
                        highestCardIndex = LowestReturn(localTurn);
                        return highestCardIndex;
                    }
                }
                else
                {
                    highestCardIndex = LowestReturn(localTurn);
                    return highestCardIndex;
                }

            }

        }
        else
        {
            highestCardIndex = LowestReturn(localTurn);
            return highestCardIndex;
        }
        // Reached when the trump branch finds no two-trump case, no trumped second card and no
        // trump in hand.
        return LowestReturn(localTurn);
    }
       


    /// <summary>
    /// Chooses the last card of a trick, with all three earlier cards known. It follows the
    /// third-seat pattern, with CheckForTrumpWinner(4) looking at the third card. An extra case
    /// plays the second matching card when the second card has a smaller value than both other
    /// cards. With none of the led suit, it trumps unless the second card holds the smallest value
    /// on the table; failing that, it may play a trump below a trumped third card.
    /// </summary>
    public int forthPlaySequence(int localTurn)
    {
        int highestCardIndex = 0;
        int highestCardPlayed = 32;
        int playedParterPlayed = 32;
        // Suit of the lead card, 1–4, or 0 for an empty lead.
        int oppositeTeamPlayed = playTable[0, 1] <= 8 ? 1 : playTable[0, 1] <= 16 ? 2 : playTable[0, 1] <= 24 ? 3 : playTable[0, 1] <= 32 ? 4 : 0;
        int highestCardTemp = oppositeTeamPlayed * 8;
        int lowestCardTemp = highestCardTemp - 8;
        int sameTypeCard = 0;
        int comparer = 0;
        int bigCardIndex = 0;
        bidOwner = BidManager.callOwner;
        trumpType = (BidManager.ownerTrumpCard) + 1;
        trumpHighest = trumpType * 8;
        trumpLowest = trumpHighest - 8;
        trumpCount = 0;
        int[] diffCheckDeck = new int[8];
        for (int j = 0; j < 8; j++)
        {
            diffCheckDeck[j] = 33;
        }
        for (int i = 0; i < 8; i++)
        {
            if (playersCardDeck.getPlayerCard(localTurn, i) <= highestCardTemp && playersCardDeck.getPlayerCard(localTurn, i) > lowestCardTemp)
            {
                sameTypeCard++;
            }


        }
        comparer = sameTypeCard;
        int[,] sameTypeArray = new int[comparer, 2];
        sameTypeCard = 0;


        for (int i = 0; i < 8; i++)
        {
            int temp = playersCardDeck.getPlayerCard(localTurn, i);
            if (temp <= highestCardTemp && temp > lowestCardTemp && temp != 33)
            {
                sameTypeArray[sameTypeCard, 0] = i;
                sameTypeArray[sameTypeCard, 1] = temp;
                sameTypeCard++;
            }
        }

        for (int i = 0; i < 32; i++)
        {
            int temp = tempDeck[i];
            if (temp <= highestCardTemp && temp > lowestCardTemp && temp != 33)
            {

                if (temp % 8 != 0)
                {
                    diffCheckDeck[(temp % 8) - 1] = temp;
                }
                else
                {
                    diffCheckDeck[7] = temp;
                }
            }

        }
        sameTypeCard = 0;
        for (int i = 0; i < 8; i++)
        {
            if (diffCheckDeck[i] != 33)
            {
                sameTypeCard++;
            }
        }

        bigCardIndex = lowestCardTemp;
        if (comparer == 1)
        {
            return sameTypeArray[0, 0];
        }
        else if (comparer != 0)
        {
            // && binds tighter than ||, so this reads: either the lead is a place-1 card, or the
            // third card is place 1 while the second seat is filled.
            if (playTable[0, 1] % 8 == 1 && playTable[0, 1] < 33 || playTable[2, 1] % 8 == 1 && playTable[1, 1] < 33)
            { return sameTypeArray[comparer - 1, 0]; }
            else if (CheckForTrumpWinner(4))
            {
                if (playTable[1, 1] % 8 == 1 && playTable[1, 1] < 33)
                { return sameTypeArray[0, 0]; }
                else if (playTable[0, 1] > playTable[1, 1] && playTable[1, 1] < playTable[2, 1])
                {
                    for (int i = 0; i < sameTypeCard; i++)
                    {
                        if (playTable[1, 1] > diffCheckDeck[i])
                        { bigCardIndex++; }
                    }
                    return sameTypeArray[1, 0];
                }
                else
                {
                    if (playTable[1, 1] > sameTypeArray[0, 1])
                    {
                        for (int i = 0; i < sameTypeCard; i++)
                        {
                            if (sameTypeArray[0, 1] > diffCheckDeck[i])
                            { bigCardIndex++; }
                        }
                        if (bigCardIndex == sameTypeArray[0, 1] - 1)
                        {
                            return sameTypeArray[0, 0];
                        }
                        else
                        {
                            return sameTypeArray[comparer - 1, 0];
                        }
                    }
                    else
                    {
                        return sameTypeArray[comparer - 1, 0];
                    }
                }
            }
            else
            {
                return sameTypeArray[comparer - 1, 0];
            }
        }
        else if (comparer == 0)
        {
            for (int i = 0; i < 8; i++)
            {
                if (playersCardDeck.getPlayerCard(localTurn, i) <= trumpHighest && playersCardDeck.getPlayerCard(localTurn, i) > trumpLowest)
                { trumpCount++; }
            }
            trumpDeck = new int[trumpCount, 2];
            trumpCount = 0;
            for (int j = 0; j < 8; j++)
            {

                if (playersCardDeck.getPlayerCard(localTurn, j) <= trumpHighest && playersCardDeck.getPlayerCard(localTurn, j) > trumpLowest)
                {
                    trumpDeck[trumpCount, 0] = j;
                    trumpDeck[trumpCount, 1] = playersCardDeck.getPlayerCard(localTurn, j);
                    trumpCount++;
                }
            }
            for (int j = 0; j < 8; j++)
            {
                diffCheckDeck[j] = 33;
            }
            for (int i = 0; i < 32; i++)
            {
                int temp = tempDeck[i];
                if (temp <= trumpHighest && temp > trumpLowest)
                {

                    if (temp % 8 != 0)
                    {
                        diffCheckDeck[(temp % 8) - 1] = temp;
                    }
                    else
                    {
                        diffCheckDeck[7] = temp;
                    }
                }

            }

            if (trumpType == oppositeTeamPlayed)
            {
                highestCardIndex = LowestReturn(localTurn);
                return highestCardIndex;
            }
            else
            {
               

                    // Trumps unless the second card holds the smallest value among the first three
                    // cards.
                    if (playTable[0, 1] < playTable[1, 1] || playTable[2, 1] < playTable[1, 1])
                    {
                        isTrumpShown = true;
                        if (trumpCount == 2 && trumpDeck[0, 1] % 8 == 2)
                        {
                            if (diffCheckDeck[0] == 1)
                            {
                                return trumpDeck[1, 0];
                            }
                            return trumpDeck[0, 0];

                        }
                        else if (playTable[1, 1] <= trumpHighest && playTable[1, 1] > trumpLowest)
                        {
                            // The second card was trumped, so the first trump from the end of
                            // trumpDeck with a smaller value than that card is played.
                            int trumpIndex = trumpCount - 1;
                            for (; trumpIndex > -1; trumpIndex--)
                            {
                                if (trumpDeck[trumpIndex, 1] < playTable[1, 1])
                                {
                                    return trumpDeck[trumpIndex, 0];
                                }
                            }
                            trumpIndex = 0;

                            // No trump in hand beats the trumped second card, so the lowest-ranked
                            // card of the whole hand is played.
                            highestCardIndex = LowestReturn(localTurn);
                            return highestCardIndex;
                        }
                        else if (trumpCount != 0)
                        {

                            highestCardIndex = LowestReturnWithinType(localTurn, trumpHighest, trumpLowest);
                            return highestCardIndex;

                        }
                        else
                        {
                            highestCardIndex = LowestReturn(localTurn);
                            return highestCardIndex;
                        }
                    }
                    else if (playTable[2, 1] <= trumpHighest && playTable[2, 1] > trumpLowest && trumpDeck.Length > 0 && trumpDeck[0, 1] < playTable[2, 1])
                    {
                        for (int i = 0; i < trumpCount; i++)
                        {
                            if (trumpDeck[i, 1] < playTable[2, 1])
                            {
                                // lowestCardIndex is a field that is overwritten on each match, so
                                // the last trump in slot order below the third card wins.
                                lowestCardIndex = trumpDeck[i, 0];
                            }
                        }
                        return lowestCardIndex;
                    }
                
                
            }
        }
        else
        {
            highestCardIndex = LowestReturn(localTurn);
            return highestCardIndex;
        }
        // Reached when no branch above returned, for example when the second card holds the
        // smallest value and the third card is not trump.
        return LowestReturn(localTurn);
    }
    
    /// <summary>
    /// Picks a lead card. It takes any place-1 card first, then a card that has become the highest
    /// left in its suit because every higher card of that suit is in tempDeck, and otherwise the
    /// lowest-ranked card.
    /// </summary>
    public int basicFirst(int localTurn)
    {

        for (int i = 0; i < 8; i++)
        {


            if (playersCardDeck.getPlayerCard(localTurn, i) % 8 == 1 && playersCardDeck.getPlayerCard(localTurn, i) < 33)
            {
                return i;
            }
        }

        for (int i = 0; i < 8; i++)
        {

            // temp1 starts at the card's place and drops by one for each higher card of the same
            // suit found in the history; reaching 1 means none are left above it. Example: card 11
            // (place 3) with 9 and 10 in tempDeck drops 3 → 2 → 1 and is chosen.
            int temp = playersCardDeck.getPlayerCard(localTurn, i);
            int temp1 = temp % 8;
            int temp2 = temp <= 8 ? 1 : temp <= 16 ? 2 : temp <= 24 ? 3 : temp <= 32 ? 4 : 0;
            int highestCard = temp2 * 8;
            int lowestCard = highestCard - 8;

            for (int j = tempDeck.Length, k = 0; k < j; k++)
            {
                int temp4 = tempDeck[k];
                // History entries at place 8 are skipped. A place-8 hand card starts temp1 at 0
                // and never reaches 1.
                if ((temp4) <= highestCard && (temp4) > lowestCard && (temp4) % 8 != 0)
                {
                    temp1 = temp4 < temp ? temp1 - 1 : temp1;
                }
                // Checked inside the scan, so the slot is returned as soon as the count reaches 1.
                // temp < 33 keeps an empty slot, whose 33 % 8 is 1, from being chosen.
                if (temp1 == 1 && temp < 33)
                {

                    return i;

                }



            }
        }
        return LowestReturn(localTurn);
    }

    /// <summary>
    /// Scores the finished trick. It appends the trick to tempDeck, finds the winning row, adds the
    /// points of all four cards to the winner's team and returns the winning player. All four rows
    /// must hold cards, because an empty 33 would count as a place-1 card.
    /// </summary>
    public int pointDistributor()
    {
        setTempDeck();
        trumpType = (BidManager.ownerTrumpCard) + 1;
        // (card − 1) / 8 + 1 maps 1–8 to 1, 9–16 to 2, and so on.
        int playTableTypeTemp = (playTable[0, 1] - 1) / 8 + 1;
        int bigCardIndex = 0;
        int index = 0;
        // Row 0 is the starting winner. A later card takes over if it is trump while isTrumpShown
        // is set and the current winner is either not trump or has a larger value. It also takes
        // over if it is of the current winning suit with a smaller value.
        for (int i = 1; i < 4; i++)
        {
            if ((playTable[i, 1] - 1) / 8 + 1 == trumpType && isTrumpShown )
            {
                if ((playTable[bigCardIndex, 1]-1)/8+1==trumpType)
                {
                    if (playTable[bigCardIndex, 1] > playTable[i, 1])
                    {
                        bigCardIndex = i;
                        // Once a trump is ahead, playTableTypeTemp switches to the trump suit, so
                        // the else-if branch then compares later cards against trump.
                        playTableTypeTemp = trumpType;
                    }
                    
                }
                else
                {
                    bigCardIndex = i;
                    playTableTypeTemp = trumpType;
                }
            }
            else if ((playTable[i, 1] - 1) / 8 + 1 == playTableTypeTemp)
            {

                if (playTable[bigCardIndex, 1] > playTable[i, 1])
                { bigCardIndex = i; }

            }
        }
        // Places 1, 2, 3 and 4 score 3, 2, 1 and 1 points; the rest score nothing. Example with
        // trump suit 2 shown: the trick 3, 20, 12, 1 is won by row 2 (12, the only trump) and
        // scores 1 + 1 + 1 + 3 = 6.
        for (int i = 0; i < 4; i++)
        {
            if (playTable[i, 1] % 8 == 1)
            {
                index = index + 3;
            }
            else if (playTable[i, 1] % 8 == 2)
            {
                index = index + 2;
            }
            else if (playTable[i, 1] % 8 == 3 || playTable[i, 1] % 8 == 4)
            {
                index = index + 1;
            }
        }

        tableWinnerEveryTurn = playTable[bigCardIndex, 0];

        // Odd-numbered players score into totalPointNeg, even-numbered ones into totalPointPos.
        if ((playTable[bigCardIndex, 0] % 2) != 0)
        {
            totalPointNeg = totalPointNeg + index;
        }
        else
        {
            totalPointPos = totalPointPos + index;
        }
        
        return playTable[bigCardIndex, 0];
    }
    /// <summary>
    /// Returns false only when trump was not led and the card at the given seat is trump: row 1 for
    /// sequence 3, row 2 for sequence 4. Any other sequence returns true.
    /// </summary>
    public bool CheckForTrumpWinner(int sequence)
    {
        int trumpTypeTemp0 = (BidManager.ownerTrumpCard) + 1;
        int playTableTypeTemp = (playTable[0, 1] - 1) / 8 + 1;
        if (trumpTypeTemp0 == playTableTypeTemp)
        {
            return true;
        }
        else
        {
            if (sequence==3)
            {
               if(trumpTypeTemp0 == (playTable[1, 1] - 1) / 8 + 1 )
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
           else if (sequence == 4)
            {
                if (trumpTypeTemp0 == (playTable[2, 1] - 1) / 8 + 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Plays one card in the single-play flow. If SinglePlay points at an empty slot, slot 0 is
    /// used instead. Only player 1 or 3 writes its card into row 1 or 3, and only the card column;
    /// any other turn leaves playTable as it is. As in managingPlay, the slot is emptied after the
    /// card is read.
    /// </summary>
    public int SinglePlayManager(int localTurn)
    {
        cardForTableAsIndex = SinglePlay(localTurn);
        cardToReturn = PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex];
        if (cardToReturn== 33)
        {
            cardForTableAsIndex = 0;
            cardToReturn = PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex];
        }
        if (localTurn == 1)
        {
            playTable[1, 1] = cardToReturn;
               

        }
        else if (localTurn == 3)
        {
            playTable[3, 1] = cardToReturn;

        }
        PlayersCardDeck.playerCard[localTurn, cardForTableAsIndex] = 33;
        playersCardDeck.reArrangeDeckAgain(localTurn);

        return cardToReturn;

    }

    /// <summary>
    /// Chooses a slot against the card in row 0, with trumpOfSingle as trump. Holding the led suit,
    /// it plays the first matching card if its value is below the lead, otherwise the last one.
    /// With neither the led suit nor trump, it plays the card with the smallest value. With trump
    /// but not the led suit, it plays the first trump in slot order.
    /// </summary>
    public int SinglePlay(int localTurn)
    {
        int highestCardIndex = 0;
        int highestCardPlayed = 32;
        int lowestCardplayed = 32;
        int playTableTypeTemp = (playTable[0, 1] - 1) / 8 + 1;
        int highestCardTemp = playTableTypeTemp * 8;
        int lowestCardTemp = highestCardTemp - 8;
        int sameTypeCard = 0;
        int comparer = 0;
        trumpType = trumpOfSingle;
        trumpHighest = trumpType * 8;
        trumpLowest = trumpHighest - 8;
        trumpCount = 0;
        for (int i = 0; i < 8; i++)
        {
            if (playersCardDeck.getPlayerCard(localTurn, i) <= trumpHighest && playersCardDeck.getPlayerCard(localTurn, i) > trumpLowest)
            {
                trumpCount++;
            }
        }
        for (int i = 0; i < 8; i++)
        {
            if (playersCardDeck.getPlayerCard(localTurn, i) <= highestCardTemp && playersCardDeck.getPlayerCard(localTurn, i) > lowestCardTemp)
            {
                sameTypeCard++;
            }
        }

        comparer = sameTypeCard;
        int[,] sameTypeArray = new int[comparer, 2];
        sameTypeCard = 0;


        for (int i = 0; i < 8; i++)
        {
            int temp = playersCardDeck.getPlayerCard(localTurn, i);
            if (temp <= highestCardTemp && temp > lowestCardTemp && temp != 33)
            {
                sameTypeArray[sameTypeCard, 0] = i;
                sameTypeArray[sameTypeCard, 1] = temp;
                sameTypeCard++;
            }
        }
        if (comparer != 0)
        {
            if (sameTypeArray[0, 1] < playTable[0, 1])
            { return sameTypeArray[0, 0]; }
            else
            { return sameTypeArray[comparer - 1, 0]; }
        }
        else if (comparer == 0 && trumpCount==0)
        {
            for (int i = 0; i < 8; i++)
            {
                if (playersCardDeck.getPlayerCard(localTurn, i) <= trumpHighest && playersCardDeck.getPlayerCard(localTurn, i) > trumpLowest)
                {
                    continue;
                }
                else
                {
                    
                    // highestCardPlayed holds the smallest value seen so far and highestCardIndex
                    // its slot. Empty slots (33) never replace it.
                    lowestCardplayed = playersCardDeck.getPlayerCard(localTurn, i) < highestCardPlayed ? playersCardDeck.getPlayerCard(localTurn, i) : highestCardPlayed;
                    highestCardIndex = lowestCardplayed < highestCardPlayed ? i : highestCardIndex;
                    highestCardPlayed = highestCardPlayed > lowestCardplayed ? lowestCardplayed : highestCardPlayed;
                }
            }
            return highestCardIndex;
        }
        else
        {
            for (int i = 0; i < 8; i++)
            {
                if (playersCardDeck.getPlayerCard(localTurn, i) <= trumpHighest && playersCardDeck.getPlayerCard(localTurn, i) > trumpLowest)
                {
                    return i;
                }
            }
            return 0;
        }
    }

    /// <summary>
    /// Returns the winning row of a single-play trick, 0, 1 or 3, and not a player. Row 1 and then
    /// row 3 takes over when it follows the lead suit with a smaller value than the current winner;
    /// row 2 is not looked at. Example: rows 0, 1 and 3 hold 12, 10 and 14, so row 1 wins with 10
    /// and 14 does not beat it.
    /// </summary>
    public int SinglePointDistributor()
    {
        int playTableTypeTemp = (playTable[0, 1] - 1) / 8 + 1;
        int highestCardIndex = 0;
        if((playTable[1, 1] - 1) / 8 + 1 == playTableTypeTemp && playTable[highestCardIndex, 1] > playTable[1, 1])
        {
            highestCardIndex = 1;
        }
        if((playTable[3, 1] - 1) / 8 + 1 == playTableTypeTemp && playTable[highestCardIndex, 1] > playTable[3, 1])
        {
            highestCardIndex = 3;
        }
       
       return highestCardIndex;
    }
    /// <summary>
    /// Returns the slot of the lowest-ranked card across all suits, judged by place in the suit,
    /// with value % 8 == 0 counting as place 8. On a tie of place the earlier slot is kept, and
    /// slot 0 is the starting pick even when it holds 33.
    /// </summary>
    public int LowestReturn(int localTurn)
    {
        int lowestCardIndex = 32;
        int lowestCardPlayed = 32;
        int comparer = 32;
        for (int i = 0; i < 8; i++)
        {
            if (i == 0)
            {
                lowestCardIndex = i;
                lowestCardPlayed = playersCardDeck.getPlayerCard(localTurn, i);
            }
            else
            {
                if (playersCardDeck.getPlayerCard(localTurn, i) < 33)
                {


                    // Keeps the current card if it is place 8. Otherwise it takes the candidate if
                    // the candidate's place is later or is place 8, and else keeps the current
                    // card. Example: for the hand 2, 13, 24, card 2 (place 2) gives way to 13
                    // (place 5), which gives way to 24 (place 8), so slot 2 is returned.
                    comparer = lowestCardPlayed % 8 == 0 ? lowestCardPlayed : lowestCardPlayed % 8 < playersCardDeck.getPlayerCard(localTurn, i) % 8 ? playersCardDeck.getPlayerCard(localTurn, i) : playersCardDeck.getPlayerCard(localTurn, i) % 8 == 0 ? playersCardDeck.getPlayerCard(localTurn, i) : lowestCardPlayed;


                    lowestCardIndex = comparer != lowestCardPlayed ? i : lowestCardIndex;
                    lowestCardPlayed = lowestCardPlayed != comparer ? comparer : lowestCardPlayed;
                }
            }

        }
        return lowestCardIndex;
    }
    /// <summary>
    /// Uses the same ranking as LowestReturn, limited to cards in (lowest1, highest1]. Slot 0 is
    /// the starting pick, and the first in-range card replaces it when it lies outside the range.
    /// With no card in range, slot 0 is returned whatever it holds.
    /// </summary>
    public int LowestReturnWithinType(int localTurn, int highest1, int lowest1)
    {
        int lowestCardIndex = 32;
        int lowestCardPlayed = 32;
        int comparer = 32;
        for (int i = 0; i < 8; i++)
        {
            if (i == 0)
            {
                lowestCardIndex = i;
                lowestCardPlayed = playersCardDeck.getPlayerCard(localTurn, i);
            }
            else if (playersCardDeck.getPlayerCard(localTurn, i) <= highest1 && playersCardDeck.getPlayerCard(localTurn, i) > lowest1 && playersCardDeck.getPlayerCard(localTurn, i) < 33)
            {


                // The first test swaps out a starting card that lies outside the range; the rest
                // is the place comparison from LowestReturn.
                comparer = lowestCardPlayed > highest1 || lowestCardPlayed <= lowest1 ? playersCardDeck.getPlayerCard(localTurn, i) : lowestCardPlayed % 8 == 0 ? lowestCardPlayed : lowestCardPlayed % 8 < playersCardDeck.getPlayerCard(localTurn, i) % 8 ? playersCardDeck.getPlayerCard(localTurn, i) : playersCardDeck.getPlayerCard(localTurn, i) % 8 == 0 ? playersCardDeck.getPlayerCard(localTurn, i) : lowestCardPlayed;


                lowestCardIndex = comparer != lowestCardPlayed ? i : lowestCardIndex;
                lowestCardPlayed = lowestCardPlayed != comparer ? comparer : lowestCardPlayed;

            }

        }
        return lowestCardIndex;
    }
}
