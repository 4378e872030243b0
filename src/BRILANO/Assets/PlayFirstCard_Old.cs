using UnityEngine;

/// <summary>
/// Picks which hand slot (0 to 7) a computer player leads with. Its lowest-card searches keep value
/// % 8 in lowestValue rather than the card value, so the smallest remainder wins and remainder 0
/// ranks lowest.
/// </summary>
public class PlayFirstCard_Old : MonoBehaviour {

    public BidManager bidManager;
    public PlayersCardDeck playersCardDeck;
    private bool isBidder;
    private bool isPair;
    private int playerNumber;
    private int trumpType;
    private int[] cardsHere;
    private int cardCount;
    private int lowestIndex;
    private int highest;
    private int lowest;
    private int lowestValue = 32;
    private int lowestValueCheck = 32;

    /* Leads the first card based on getting as close to a pair of Race as possible */

    public int playFirstCard(int localTurn)
    {
        isBidder = false;
        cardCount = 0;
        // lowestValue is a field kept between calls; resetting it to 32, above any remainder, lets
        // the first eligible card win each search.
        lowestValue = 32;
        if(localTurn == BidManager.callOwner)
        {
            isBidder = true;
        }
        if(isBidder)
        {

            /* trumpType is stored in the Bid at Index 1 (from 0), and one above it is multiplied by 8 in order to get the highest value in the current
             * card grouping. Lowest is calculated based on being 8 spaces away from the highest / current trump.
             * Only cards within this range will be counted.
            */

            trumpType = PlayersCardDeck.playerBid[localTurn, 1];
            // Example: trumpType 1 gives highest 16 and lowest 8, so only values 9 to 16 are
            // counted.
            highest = ((trumpType + 1) * 8);
            lowest = highest - 8;
            for (int i = 0; i < 8; i++)
            {
                if (PlayersCardDeck.playerCard[localTurn, i] <= highest && PlayersCardDeck.playerCard[localTurn, i] > lowest)
                {
                    cardCount++;
                }
            }
        }

        if (cardCount > 0 && isBidder)
        {
            // Sized from the first pass, so the second pass must use the same range test or it
            // writes past the end.
            int[] cardsHere = new int[cardCount];

            /* In this case, country cards and Race cards within the top/current trump range have been counted / sorted, so
               we are now going to take them and get the count. If it is in the pair or nearly in the pair, we will lead the corrrect
               suit in order to get the highest amount of points out of your card list. If it is NOT a pair, lead the highest race
               value within your cards.
            */

            cardCount = -1;
            // cardCount now ends as the last filled index, so the check for 2 below means three
            // cards in range.
            for (int i = 0; i < 8; i++)
            {
                if (PlayersCardDeck.playerCard[localTurn, i] <= highest && PlayersCardDeck.playerCard[localTurn, i] > lowest)
                {
                    cardCount = cardCount + 1;
                    cardsHere[cardCount] = PlayersCardDeck.playerCard[localTurn, i];
                }
            }

            /* Midway check. Check to see if there are exactly three cards (cardCount is the last index) within the selected range, and then checks them against
               The Queen and King cards in the cardCount. If it is a pair, then it leads the Race card. Highest is the country card. If
               it is lead to a non-Race (country), it then leads the lowest.
            */

            if (cardCount == 2)
            {
                // Matches only when 5 and 6 sit next to each other in slot order; both fall in
                // range only when trumpType is 0.
                isPair = (cardsHere[0] == 5 && cardsHere[1] == 6) || (cardsHere[1] == 5 && cardsHere[2] == 6);
                if(isPair)
                {
                    for(int i=0;i<8;i++)
                    {
                        if(PlayersCardDeck.playerCard[localTurn,i] <= highest && PlayersCardDeck.playerCard[localTurn,i] > lowest)
                        {
                            continue;
                        }
                        else if(PlayersCardDeck.playerCard[localTurn,i] % 8 == 1 && PlayersCardDeck.playerCard[localTurn,i] != 33)
                        {
                            return i;
                        }
                    }

                    for (int i = 0; i < 8; i++)
                    {
                        if (PlayersCardDeck.playerCard[localTurn, i] <= highest && PlayersCardDeck.playerCard[localTurn, i] > lowest)
                        {
                            continue;
                        }
                        else if (PlayersCardDeck.playerCard[localTurn, i] != 33)
                        {
                            // Keeps the smallest remainder among cards outside the trump range,
                            // ignoring 33. Strict comparison keeps the earliest slot on ties.
                            // Example: 14 (remainder 6) then 16 (remainder 0) ends on the slot
                            // holding 16.
                            lowestValueCheck = (PlayersCardDeck.playerCard[localTurn,i] % 8 < lowestValue) ? PlayersCardDeck.playerCard[localTurn,i] % 8: lowestValue;
                            lowestIndex = (lowestValueCheck < lowestValue) ? i : lowestIndex;
                            lowestValue = (lowestValue > lowestValueCheck) ? lowestValueCheck : lowestValue;
                        }
                    }
                    Debug.Log(lowestIndex);
                    return lowestIndex;
                }
                else
                {
                    for(int i=0;i<8;i++)
                    {
                        if(PlayersCardDeck.playerCard[localTurn,i] <= highest && PlayersCardDeck.playerCard[localTurn,i] > lowest && PlayersCardDeck.playerCard[localTurn,i] % 8 == 1)
                        {
                            return i;
                        }
                    }
                    for (int i = 0; i < 8; i++)
                    {
                        if (PlayersCardDeck.playerCard[localTurn, i] <= highest && PlayersCardDeck.playerCard[localTurn, i] > lowest)
                        {
                            // Same smallest-remainder search, restricted to the trump range.
                            lowestValueCheck = (PlayersCardDeck.playerCard[localTurn, i] % 8 < lowestValue) ? PlayersCardDeck.playerCard[localTurn,i] % 8 : lowestValue;
                            lowestIndex = (lowestValueCheck < lowestValue) ? i : lowestIndex;
                            lowestValue = (lowestValue > lowestValueCheck) ? lowestValueCheck : lowestValue;
                        }
                    }
                    return lowestIndex;
                }
            }
            else
            {
                
                /* Standard operating procedure for how the computer will lead a card. This is used for when there are not two cards,
                   A pair is not available, or no choice was made. Will choose highest value of current race (Aces = top card), and
                   will choose from the rest if there are any.
                */

                for (int i = 0; i < 8; i++)
                {
                    // Remainder 1 marks the first value of each group of eight, e.g. 9 within 9 to
                    // 16.
                    if (PlayersCardDeck.playerCard[localTurn, i] <= highest && PlayersCardDeck.playerCard[localTurn, i] > lowest && PlayersCardDeck.playerCard[localTurn, i] % 8 == 1)
                    {
                        return i;
                    }
                }
                // No remainder-1 card in range, so the in-range card with the smallest remainder
                // is led.
                for (int i = 0; i < 8; i++)
                {
                    if (PlayersCardDeck.playerCard[localTurn, i] <= highest && PlayersCardDeck.playerCard[localTurn, i] > lowest)
                    {
                        lowestValueCheck = (PlayersCardDeck.playerCard[localTurn, i] % 8 < lowestValue) ? PlayersCardDeck.playerCard[localTurn, i] % 8 : lowestValue;
                        lowestIndex = (lowestValueCheck < lowestValue) ? i : lowestIndex;
                        lowestValue = (lowestValue > lowestValueCheck) ? lowestValueCheck : lowestValue;
                    }
                }
                return lowestIndex;
            }
        }

        /* Selects the highest possible Race value. */

        for (int i = 0; i < 8; i++)
        {
            // Reached by non-bidders and by a bidder with no card in range; takes the first slot
            // with remainder 1, skipping 33.
            if (PlayersCardDeck.playerCard[localTurn, i] % 8 == 1 && PlayersCardDeck.playerCard[localTurn, i] != 33)
            {
                return i;
            }
        }
        /* If no Race values are available, then lowest value first card is played to avoid high value Country cards. */
        for (int i = 0; i < 8; i++)
        {
            // Otherwise the smallest remainder across all slots except those holding 33.
            if (PlayersCardDeck.playerCard[localTurn, i] != 33)
            {
                lowestValueCheck = (PlayersCardDeck.playerCard[localTurn, i] % 8 < lowestValue) ? PlayersCardDeck.playerCard[localTurn, i] % 8 : lowestValue;
                lowestIndex = (lowestValueCheck < lowestValue) ? i : lowestIndex;
                lowestValue = (lowestValue > lowestValueCheck) ? lowestValueCheck : lowestValue;
            }
        }
        return lowestIndex;
    }
}
