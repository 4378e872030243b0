/*
 * Keeps one shared turn index; MakeGlobalTurn picks a random start from 0 to 3, and setGlobalTurn
 * steps it round, wrapping 3 back to 0.
 */
using UnityEngine;

public class PlayerTurn : MonoBehaviour {
  public static int globalTurn;

  public void MakeGlobalTurn(){
    globalTurn = UnityEngine.Random.Range (0, 4);
  }

  public void setGlobalTurn(){
    if(globalTurn<3){
      globalTurn++;
    } else {
      globalTurn = 0;
    }
  }
  public int getGlobalTurn(){
    return globalTurn;
  }
}
