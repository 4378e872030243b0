/*
 * Takes one player's first four cards through BidSetting to get a maximum bid and a trump, and
 * fills per-player double and redouble tables in the static arrays of PlayersCardDeck. getDeck
 * must run before getBidRange, because getBidRange reads the cards that getDeck copied.
 */
using UnityEngine;

public class BidManager : MonoBehaviour
{   
    public BidSetting bidSetting;
    public PlayersCardDeck playersCardDeck;
    public int maxBid, trump, count;
    public static int callOwner;
    public static int ownerCall;
    public static int ownerTrumpCard;
    public static bool setDouble, setRedouble;

    /// <summary>
    /// Holds the four cards copied by getDeck; it keeps the previous player's cards until getDeck
    /// is called again.
    /// </summary>
    int[] deck = new int[4];

    public void getDeck(int playerNumber)
    {
        for(int i = 0; i < 4; i++)
        {
            deck[i] = playersCardDeck.getPlayerCard(playerNumber, i);
        }
    }

    public void getBidRange()
    {
        for(int i = 0; i < 4; i++)
        {
            bidSetting.getDeck(i, deck[i]);
        }

        // The order matters: the deck is sorted ascending, then grouped into ranges of eight by
        // cardCheck, and MaxBid reads that grouping and stores the trump that setTrumph returns.
        bidSetting.deckRearrange();
        bidSetting.cardCheck();
        maxBid = bidSetting.MaxBid();
        trump = bidSetting.setTrumph();
    }

    public void Double()
    {
        count = 0;
        for(int i = 0; i < 4; i ++)
		{
			count = 0; //Each player's own J
			for(int j = 0; j < 4; j ++)
			{
				// Only slots 0-3 are checked; a card counts when its remainder modulo 8 is 1, e.g.
				// 9 or 17.
				if(PlayersCardDeck.playerCard[i, j] % 8 == 1) //Count how many J each player has
					count ++;
			}
			
			// For example, cards 1, 9, 12, 20 give a count of 2, so the flag is 1 and the value is
			// 21.
			if(count == 1) //Only one J
			{
				PlayersCardDeck.playerDouble[i, 0] = 1;
				PlayersCardDeck.playerDouble[i, 1] = 24;
			}
			else if(count > 1) //More than one J
			{
				PlayersCardDeck.playerDouble[i, 0] = 1;
				PlayersCardDeck.playerDouble[i, 1] = 21;
			}
			else
			{
				PlayersCardDeck.playerDouble[i, 0] = 0;
				PlayersCardDeck.playerDouble[i, 1] = 28;
			}			
		}
    }

    public void ReDouble()
    {
        for(int i = 0; i < 4; i ++)
		{
			// For example, a bid of 22 gives 1 and 18, a bid of 21 gives 1 and 17, and a bid of 20
			// or less gives 0 and 0.
			if(PlayersCardDeck.playerBid[i, 0] > 21)
			{
				PlayersCardDeck.playerReDouble[i, 0] = 1;
				PlayersCardDeck.playerReDouble[i, 1] = 18;
			}
			else if(PlayersCardDeck.playerBid[i, 0] > 20)
			{
				PlayersCardDeck.playerReDouble[i, 0] = 1;
				PlayersCardDeck.playerReDouble[i, 1] = 17;
			}
			else
			{
				PlayersCardDeck.playerReDouble[i, 0] = 0;
				PlayersCardDeck.playerReDouble[i, 1] = 0;
			}
		}
    }
}
