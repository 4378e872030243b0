/*
 * Drives the table animations through bool parameters on the attached Animator. Short effects work
 * like triggers: showing the trump, a card landing in each of four slots and a round-winner
 * highlight per seat set their flag, then a coroutine clears it after 0.6 s, 0.5 s or 0.6 s. The
 * glow and point flags stay set until cleared explicitly. CardsOnTable and PointsAndTrump call
 * these methods, and AllTabelAnimatonOff resets all twelve flags.
 */
using UnityEngine;
using System.Collections;

public class _tableController : MonoBehaviour {

    /// <summary>
    /// Assigned in Start; calls made before Start runs find it null.
    /// </summary>
    protected Animator TableAnimator;




	void Start () 
    {
        TableAnimator = GetComponent<Animator>();
	}




    public void ShowTrumpAnimationOn()
    {
        TableAnimator.SetBool("ShowTrump", true);
        // Each call starts its own coroutine, so an earlier call's coroutine may clear the flag
        // before the later call's 0.6 s has passed.
        StartCoroutine(ShowTrumpAnimationOff());
    }


    IEnumerator ShowTrumpAnimationOff()
    {
        yield return new WaitForSeconds(0.6f);
        TableAnimator.SetBool("ShowTrump", false);
    }




    public void TrumpGlowAnimationOn()
    {
        // Stays set until TrumpGloeAnimationOff or AllTabelAnimatonOff runs.
        TableAnimator.SetBool("ShowTrumpGlow", true);
    }

    public void TrumpGloeAnimationOff()
    {
        TableAnimator.SetBool("ShowTrumpGlow", false);
    }




    public void OurPointAnimationOn()
    {
        TableAnimator.SetBool("OurPoint", true);
    }

    public void OurPointAnimationOff()
    {
        TableAnimator.SetBool("OurPoint", false);
    }




    public void TheirPointAnimationOn()
    {
        TableAnimator.SetBool("TheirPoint", true);
    }

    public void TheirPointAnimationOff()
    {
        TableAnimator.SetBool("TheirPoint", false);
    }





    public void CardOnTable0AnimationOn()
    {
        TableAnimator.SetBool("CardOnTable0", true);
        StartCoroutine(CardOnTable0AnimationOff());
    }

    IEnumerator CardOnTable0AnimationOff()
    {
        // CardsOnTable shows the card sprite 0.1 s into this 0.5 s window.
        yield return new WaitForSeconds(0.5f);
        TableAnimator.SetBool("CardOnTable0", false);
    }



    public void CardOnTable1AnimationOn()
    {
        TableAnimator.SetBool("CardOnTable1", true);
        StartCoroutine(CardOnTable1AnimationOff());
    }

    IEnumerator CardOnTable1AnimationOff()
    {
        yield return new WaitForSeconds(0.5f);
        TableAnimator.SetBool("CardOnTable1", false);
    }





    public void CardOnTable2AnimationOn()
    {
        TableAnimator.SetBool("CardOnTable2", true);
        StartCoroutine(CardOnTable2AnimationOff());
    }

    IEnumerator CardOnTable2AnimationOff()
    {
        yield return new WaitForSeconds(0.5f);
        TableAnimator.SetBool("CardOnTable2", false);
    }






    public void CardOnTable3AnimationOn()
    {
        TableAnimator.SetBool("CardOnTable3", true);
        StartCoroutine(CardOnTable3AnimationOff());
    }

    IEnumerator CardOnTable3AnimationOff()
    {
        yield return new WaitForSeconds(0.5f);
        TableAnimator.SetBool("CardOnTable3", false);
    }






    /// <summary>
    /// Pending card coroutines still run afterwards and simply write false again.
    /// </summary>
    public void AllCardOnTableAnimationOff()
    {
        TableAnimator.SetBool("CardOnTable0", false);
        TableAnimator.SetBool("CardOnTable1", false);
        TableAnimator.SetBool("CardOnTable2", false);
        TableAnimator.SetBool("CardOnTable3", false);
    }



    public void RoundWinner0AnimationOn()
    {
        TableAnimator.SetBool("RoundWinner0", true);
        StartCoroutine(RoundWinner0AnimationOff());
    }

    IEnumerator RoundWinner0AnimationOff()
    {
        yield return new WaitForSeconds(0.6f);
        TableAnimator.SetBool("RoundWinner0", false);
    }


    public void RoundWinner1AnimationOn()
    {
        TableAnimator.SetBool("RoundWinner1", true);
        StartCoroutine(RoundWinner1AnimationOff());
    }

    IEnumerator RoundWinner1AnimationOff()
    {
        yield return new WaitForSeconds(0.6f);
        TableAnimator.SetBool("RoundWinner1", false);
    }




    public void RoundWinner2AnimationOn()
    {
        TableAnimator.SetBool("RoundWinner2", true);
        StartCoroutine(RoundWinner2AnimationOff());
    }

    IEnumerator RoundWinner2AnimationOff()
    {
        yield return new WaitForSeconds(0.6f);
        TableAnimator.SetBool("RoundWinner2", false);
    }




    public void RoundWinner3AnimationOn()
    {
        TableAnimator.SetBool("RoundWinner3", true);
        StartCoroutine(RoundWinner3AnimationOff());
    }

    IEnumerator RoundWinner3AnimationOff()
    {
        yield return new WaitForSeconds(0.6f);
        TableAnimator.SetBool("RoundWinner3", false);
    }





    public void AllRoundWinnerAnimationOff()
    {
        TableAnimator.SetBool("RoundWinner0", false);
        TableAnimator.SetBool("RoundWinner1", false);
        TableAnimator.SetBool("RoundWinner2", false);
        TableAnimator.SetBool("RoundWinner3", false);
    }




    /// <summary>
    /// ShowTrump is cleared directly because its only Off method is a delayed coroutine; the other
    /// flags go through their own Off methods.
    /// </summary>
    public void AllTabelAnimatonOff()
    {
        TableAnimator.SetBool("ShowTrump", false);
        TrumpGloeAnimationOff();
        OurPointAnimationOff();
        TheirPointAnimationOff();
        AllCardOnTableAnimationOff();
        AllRoundWinnerAnimationOff();

    }





}
