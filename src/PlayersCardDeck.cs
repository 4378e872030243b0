/*
 * Holds every seat's hand and bid in static arrays shared by all instances, with setters, getters
 * and sorting; a played card becomes 33 and a re-sort moves it past the remaining cards.
 */
using UnityEngine;

public class PlayersCardDeck : MonoBehaviour {

  /// <summary>
  /// One row per seat, eight slots of card values 1 to 32; 33 marks an empty slot.
  /// </summary>
  public static int[,] playerCard = new int[4,8];
  int temp;

  /// <summary>
  /// Column 0 is the bid, column 1 the trump suit index, which PlayManager_Old1 turns into a suit
  /// number with +1.
  /// </summary>
  public static int[,] playerBid = new int[4,2];

  public static int[,] playerDouble = new int[4,2];

  public static int[,] playerReDouble = new int[4,2];
  public static int seventhCard = 0;

  public void setPlayerCard(int playerIndex , int cardIndex, int value){
    playerCard [playerIndex, cardIndex] = value;
  }

  public int getPlayerCard(int playerIndex, int cardIndex){
    return playerCard [playerIndex, cardIndex];
  }

  /// <summary>
  /// Sorts only the first four slots ascending, leaving slots 4 to 7 untouched.
  /// </summary>
  public void reArrangeDeck(int playerIndex){
    for (int a = 0; a < 4; a++) {
      for (int b = 3; b > a; b--) {
        if (playerCard [playerIndex, b] < playerCard [playerIndex, a]) {
          temp = playerCard [playerIndex, a];
          playerCard [playerIndex, a] = playerCard [playerIndex, b];
          playerCard [playerIndex, b] = temp;
        }
      }
    }
  }

  /// <summary>
  /// Sorts all eight slots ascending, so 33 entries end up last and slot 0 holds the lowest card.
  /// </summary>
  public void reArrangeDeckAgain(int playerIndex){
    for (int a = 0; a < 8; a++) {
      for (int b = 7; b > a; b--) {
        if (playerCard [playerIndex, b] < playerCard [playerIndex, a]) {
          temp = playerCard [playerIndex, a];
          playerCard [playerIndex, a] = playerCard [playerIndex, b];
          playerCard [playerIndex, b] = temp;
        }
      }
    }
  }

  public void setPlayerBid(int index, int maxBid, int trump){
    playerBid[index, 0] = maxBid;
    playerBid[index, 1] = trump;
  }

  public void overRidePlayerBid (int index, int maxBid)
  {
    playerBid [index, 0] = maxBid;
  }

  public int getPlayerBid(int index){
    return playerBid [index, 0];
  }

  public int getPlayerTrump(int index){
    return playerBid [index, 1];
  }


  //For playing
  public void removePlayedCard (int playerIndex, int cardIndex)
  {
    playerCard [playerIndex, cardIndex] = 33;
    reArrangeDeckAgain(playerIndex);
  }
}
