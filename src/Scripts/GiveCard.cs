/*
 * Deals the 32 cards stored through setDeck to four seats, starting at the seat from PlayerTurn
 * and wrapping from 3 to 0. For example, a global turn of 2 serves seats 2, 3, 0, 1, so seat 2
 * gets tempDeck[0..3] and later tempDeck[16..19].
 */
using UnityEngine;

public class GiveCard : MonoBehaviour
{

    public PlayersCardDeck playersCardDeck;
    public PlayerTurn playerTurn;
    /// <summary>
    /// All 32 entries must be set through setDeck before dealing.
    /// </summary>
    int[] tempDeck = new int[32];
	public int distIndex;
    
    public void setDeck(int index, int value)
    {
        tempDeck[index] = value;
    }

    public void giveFirstFourCards()
    {
        int globalTurn = playerTurn.getGlobalTurn();
        distIndex = 0;
        // A new deal: no 7th card is set aside yet
        PlayersCardDeck.seventhCard = 0;
        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                playersCardDeck.setPlayerCard(globalTurn, j, tempDeck[distIndex]);
                distIndex++;
            }
            if (globalTurn < 3) globalTurn++; else globalTurn = 0;
        }
    }

    public void giveLastFourCards()
    {
        int globalTurn = playerTurn.getGlobalTurn();
        // The second pass reads entries 16 to 31 into slots 4 to 7, starting again from the
        // current global turn.
        distIndex = 16;
        for (int i = 4; i < 8; i++)
        {
            for (int j = 4; j < 8; j++)
            {
                playersCardDeck.setPlayerCard(globalTurn, j, tempDeck[distIndex]);
                distIndex++;
            }
            if (globalTurn < 3) globalTurn++; else globalTurn = 0;
        }
    }
}
