/*
 * Shows and hides in-game info popups through one Animator bool parameter per message on this
 * object. Most messages have an On/Off pair, and some Off methods check the flag before clearing
 * it. The shuffling popup clears itself after 2.5 s through a coroutine. AllPopInfoOFF clears
 * every flag the class sets, and YourTrump forwards its value to PointsAndTrump.
 */
using UnityEngine;
using System.Collections;

public class _popinfoController : MonoBehaviour {

    /// <summary>
    /// Assigned in Start, so calls made before Start runs find it null.
    /// </summary>
    protected Animator PopInfoAnimator;
    public PointsAndTrump pointAndTrump;







	void Start () 
    {
        PopInfoAnimator = GetComponent<Animator>();
	}








    public void ShufflingInfoAnimationOn()
    {
        PopInfoAnimator.SetBool("Shuffling", true);
        // Calling again within 2.5 s does not extend the time shown; the earlier coroutine clears
        // the flag at its own deadline.
        StartCoroutine(ShufflingInfoAnimationOff());
    }

    IEnumerator ShufflingInfoAnimationOff()
    {
        yield return new WaitForSeconds(2.5f);

        // The check only skips writing false over a flag that is already false; the result is the
        // same either way.
        if (PopInfoAnimator.GetBool("Shuffling"))
        {
            PopInfoAnimator.SetBool("Shuffling", false);
        }
    }








    //bid and trump

    public void SetBidAnimationOn()
    {
        PopInfoAnimator.SetBool("SetBid", true);
    }

    public void SetBidAnimationOff()
    {
        if (PopInfoAnimator.GetBool("SetBid"))
        {
            PopInfoAnimator.SetBool("SetBid", false);
        }
    }

    public void SetTrumpAnimationOn()
    {
        PopInfoAnimator.SetBool("SetTrump", true);
    }

    public void SetTrumpAnimationOff()
    {
        if (PopInfoAnimator.GetBool("SetTrump"))
        {
            PopInfoAnimator.SetBool("SetTrump", false);
        }
    }











    //double - redoulbe
    public void DoubleAnimationOn()
    {
        PopInfoAnimator.SetBool("Double", true);
    }

    public void DoubleAnimationOff()
    {
        if (PopInfoAnimator.GetBool("Double"))
        {
            PopInfoAnimator.SetBool("Double", false);
        }
    }

    public void RedoubleAnimaitonOn()
    {
        PopInfoAnimator.SetBool("Redouble", true);
    }

    public void RedoubleAnimationOff()
    {
        if (PopInfoAnimator.GetBool("Redouble"))
        {
            PopInfoAnimator.SetBool("Redouble", false);
        }
    }








    //singlplay
    public void SinglePlayAnimationOn()
    {
        PopInfoAnimator.SetBool("SinglePlay", true);
    }

    public void SingleplayAnimationOff()
    {
        if (PopInfoAnimator.GetBool("SinglePlay"))
        {
            PopInfoAnimator.SetBool("SinglePlay", false);
        }
    }








    //marriage 
    public void MarriageAnimationOn()
    {
        PopInfoAnimator.SetBool("Marriage", true);
    }

    public void MarriageAnimationOff()
    {
        if (PopInfoAnimator.GetBool("Marriage"))
        {
            PopInfoAnimator.SetBool("Marriage", false);
        }
    }







    //seventh card
    public void SeventhCardAnimationOn()
    {
        PopInfoAnimator.SetBool("SeventhCard", true);
    }

    public void SeventhCardAnimationOff()
    {
        // Cleared without checking the current value, unlike the bid, trump, double and marriage
        // Off methods.
        PopInfoAnimator.SetBool("SeventhCard", false);
    }








    //allpass
    public void AllPassAnimationOn()
    {
        PopInfoAnimator.SetBool("AllPass", true);
    }

    public void AllPassAnimationOff()
    {
        PopInfoAnimator.SetBool("AllPass", false);
    }







    //round result
    public void RoundResultAnimationOn()
    {
        PopInfoAnimator.SetBool("RoundResult", true);
    }

    public void RoundResultAnimationOff()
    {
        PopInfoAnimator.SetBool("RoundResult", false);
    }






    //win or lose
    public void WinOrLoseAnimationOn()
    {
        PopInfoAnimator.SetBool("WinOrLose", true);
    }

    public void WinOrLoseAnimationOff()
    {
        PopInfoAnimator.SetBool("WinOrLose", false);
    }






    //trump not seen
    public void TrumpNotSeenAnimationOn()
    {
        PopInfoAnimator.SetBool("TrumpNotSeen", true);
    }

    public void TrumpNotSeenAnimationOff()
    {
        PopInfoAnimator.SetBool("TrumpNotSeen", false);
    }






    //single result
    public void SingleResultAnimationOn()
    {
        PopInfoAnimator.SetBool("SingleResult", true);
    }

    public void SingleResultAnimationOff()
    {
        PopInfoAnimator.SetBool("SingleResult", false);
    }









    //your trump
    public void YourTrump(int spriteValue)
    {
        // spriteValue uses PointsAndTrump.YourTrump's codes: 0 to 3 for a suit, 5 for the back and
        // 7 for the seventh card.
        pointAndTrump.YourTrump(spriteValue);
    }











    //no trump

    public void NoTrumpAnimationOn()
    {
        PopInfoAnimator.SetBool("NoTrump", true);
    }

    public void NoTrumpAnimationOff()
    {
        PopInfoAnimator.SetBool("NoTrump", false);
    }

    //opp has no trump
    public void OppHasNoTrumpAnimationOn()
    {
        PopInfoAnimator.SetBool("OppHasNoTrump", true);
    }

    public void OppHasNoTrumpAnimationOff()
    {
        PopInfoAnimator.SetBool("OppHasNoTrump", false);
    }




    //4 x J
    public void FourJAnimationOn()
    {
        PopInfoAnimator.SetBool("FourJ", true);
    }

    public void FourJAnimationOff()
    {
        PopInfoAnimator.SetBool("FourJ", false);
    }












    //you have no trump card
    public void YouHaveNoTrumpCardAnimationOn()
    {
        PopInfoAnimator.SetBool("YouHaveNoTrump", true);
    }

    public void YouHaveNoTrumpCardAnimationOff()
    {
        PopInfoAnimator.SetBool("YouHaveNoTrump", false);
    }











    /// <summary>
    /// Clears all 17 flags this class uses. A pending shuffling coroutine still runs afterwards but
    /// finds its flag already false.
    /// </summary>
    public void AllPopInfoOFF()
    {
        PopInfoAnimator.SetBool("Shuffling", false);
        PopInfoAnimator.SetBool("SetBid", false);
        PopInfoAnimator.SetBool("SetTrump", false);
        PopInfoAnimator.SetBool("Double", false);
        PopInfoAnimator.SetBool("Redouble", false);
        PopInfoAnimator.SetBool("SinglePlay", false);
        PopInfoAnimator.SetBool("Marriage", false);
        PopInfoAnimator.SetBool("SeventhCard", false);
        PopInfoAnimator.SetBool("AllPass", false);
        PopInfoAnimator.SetBool("RoundResult", false);
        PopInfoAnimator.SetBool("WinOrLose", false);
        PopInfoAnimator.SetBool("TrumpNotSeen", false);
        PopInfoAnimator.SetBool("SingleResult", false);
        PopInfoAnimator.SetBool("NoTrump", false);
        PopInfoAnimator.SetBool("OppHasNoTrump", false);
        PopInfoAnimator.SetBool("FourJ", false);
        PopInfoAnimator.SetBool("YouHaveNoTrump", false);
    }

}
