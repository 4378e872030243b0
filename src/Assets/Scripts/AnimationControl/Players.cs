/*
 * Forwards each turn-indicator request to the assigned _playersController, which owns the Animator
 * flags; this class keeps no state of its own.
 */
using UnityEngine;

public class Players : MonoBehaviour
{
    //References
    GameObject PlayersGameobject;
    public _playersController playersController;
    // Use this for initialization
    void Start()
    {

    }

    public void PlayerPlaying()
    {
        playersController.PlayerPlayingAnimation();
    }

    public void AllyPlaying()
    {
        playersController.AllyPlayingAnimation();
    }

    public void OpponentLeftPlaying()
    {
        playersController.OpponentLeftPlayingAnimation();
    }

    public void OpponentRightPlaying()
    {
        playersController.OpponentRightPlayingAnimation();
    }
    /// <summary>
    /// Also lowers the ally and opponent selecting flags, which no other method resets.
    /// </summary>
    public void PlayersAllOff()
    {
        playersController.PlayersAllAnimationOff();
    }
}
