/*
 * Owns the Animator that highlights whose turn it is, using bool parameters for the player, the
 * ally and both opponents, plus several selecting flags. The ally and opponent methods lower the
 * first other raised flag they find and then raise their own. PlayerPlayingAnimation raises its
 * flag without lowering any. PlayersAllAnimationOff is the only method that lowers every flag,
 * including the selecting flags.
 */
using UnityEngine;

public class _playersController : MonoBehaviour
{
    //References
    protected Animator PlayersAnimator;

    // Use this for initialization
    void Start()
    {
        PlayersAnimator = GetComponent<Animator>();
    }

    /// <summary>
    /// Nothing is lowered here, so a seat still highlighted stays raised alongside the player
    /// unless its flag was cleared first.
    /// </summary>
    public void PlayerPlayingAnimation()
    {
        PlayersAnimator.SetBool("PlayerPlaying", true);
    }

    public void AllyPlayingAnimation()
    {
        // The checks stop at the first raised flag, so this assumes at most one of the four was
        // raised on entry.
        if (PlayersAnimator.GetBool("OpponentLeftPlaying"))
        {
            PlayersAnimator.SetBool("OpponentLeftPlaying", false);
        }
        else if (PlayersAnimator.GetBool("OpponentRightPlaying"))
        {
            PlayersAnimator.SetBool("OpponentRightPlaying", false);
        }
        else if (PlayersAnimator.GetBool("PlayerPlaying"))
        {
            PlayersAnimator.SetBool("PlayerPlaying", false);
        }
        else if (PlayersAnimator.GetBool("PlayerSelecting"))
        {
            PlayersAnimator.SetBool("PlayerSelecting", false);
        }
        
        PlayersAnimator.SetBool("AllyPlaying", true);
    }

    public void OpponentLeftPlayingAnimation()
    {
        if (PlayersAnimator.GetBool("AllyPlaying"))
        {
            PlayersAnimator.SetBool("AllyPlaying", false);
        }
        else if (PlayersAnimator.GetBool("OpponentRightPlaying"))
        {
            PlayersAnimator.SetBool("OpponentRightPlaying", false);
        }
        else if (PlayersAnimator.GetBool("PlayerPlaying"))
        {
            PlayersAnimator.SetBool("PlayerPlaying", false);
        }
        else if (PlayersAnimator.GetBool("PlayerSelecting"))
        {
            PlayersAnimator.SetBool("PlayerSelecting", false);
        }
        PlayersAnimator.SetBool("OpponentLeftPlaying", true);
    }

    public void OpponentRightPlayingAnimation()
    {
        if(PlayersAnimator.GetBool("AllyPlaying"))
        {
            PlayersAnimator.SetBool("AllyPlaying", false);
        }
        else if (PlayersAnimator.GetBool("OpponentLeftPlaying"))
        {
            PlayersAnimator.SetBool("OpponentLeftPlaying", false);
        }
        else if(PlayersAnimator.GetBool("PlayerPlaying"))
        {
            PlayersAnimator.SetBool("PlayerPlaying", false);
        }
        else if(PlayersAnimator.GetBool("PlayerSelecting"))
        {
            PlayersAnimator.SetBool("PlayerSelecting", false);
        }
        
        PlayersAnimator.SetBool("OpponentRightPlaying", true);
    }
    /// <summary>
    /// Lowers all eight flags unconditionally, which also recovers from any state where more than
    /// one was raised.
    /// </summary>
    public void PlayersAllAnimationOff()
    {
        PlayersAnimator.SetBool("AllyPlaying", false);
        PlayersAnimator.SetBool("OpponentLeftPlaying", false);
        PlayersAnimator.SetBool("OpponentRightPlaying", false);
        PlayersAnimator.SetBool("PlayerPlaying", false);
        PlayersAnimator.SetBool("PlayerSelecting", false);
        PlayersAnimator.SetBool("AllySelecting", false);
        PlayersAnimator.SetBool("OpponentRightSelecting", false);
        PlayersAnimator.SetBool("OpponentLeftSelecting", false);
    }
}
