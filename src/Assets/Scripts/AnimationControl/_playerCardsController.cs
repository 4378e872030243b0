/*
 * Controls the player's hand through Animator bool parameters. Show4Cards, ShowAllCards and
 * HideAllCards switch the hand view, each CardNAnimation marks one of eight slots as the card to
 * play, and CardsInHandAnimation selects one of nine CardsInHand states. Each CardN method lowers
 * the first other CardToPlay flag it finds raised and then raises its own, which keeps one flag
 * raised as long as no more than one was raised on entry.
 */
using UnityEngine;

public class _playerCardsController : MonoBehaviour
{
    //References
    protected Animator PlayerCardsAnimator;

    public CardsOnTable cardsOnTable;

    // Use this for initialization
    void Start()
    {
        // Get Components
        PlayerCardsAnimator = GetComponent<Animator>();
    }

    /// <summary>
    /// Raises only Show4Cards and does not lower ShowAllCards, so calling it after ShowAllCards
    /// leaves both raised.
    /// </summary>
    public void Show4Cards()
    {
        PlayerCardsAnimator.SetBool("Show4Cards", true);
    }

    /// <summary>
    /// Switching to the full hand lowers Show4Cards so that only ShowAllCards stays raised.
    /// </summary>
    public void ShowAllCards()
    {
        PlayerCardsAnimator.SetBool("ShowAllCards", true);
        PlayerCardsAnimator.SetBool("Show4Cards", false);
    }

    /// <summary>
    /// Lowers both view flags, whichever view was showing.
    /// </summary>
    public void HideAllCards()
    {
        PlayerCardsAnimator.SetBool("Show4Cards", false);
        PlayerCardsAnimator.SetBool("ShowAllCards", false);
    }

    /// <summary>
    /// Example: with CardToPlay4 raised, the chain skips 2 and 3, lowers 4 and then raises
    /// CardToPlay1, leaving one flag set. If CardToPlay1 was already raised, no branch matches and
    /// it simply stays raised.
    /// </summary>
    public void Card1Animation()
    {
        // The else-if chain lowers at most one flag and stops at the first match.
        if (PlayerCardsAnimator.GetBool("CardToPlay2"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay2", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay3"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay3", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay4"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay4", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay5"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay5", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay6"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay6", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay7"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay7", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay8"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay8", false);
        }

        // Raised last, after any other flag has been lowered.
        PlayerCardsAnimator.SetBool("CardToPlay1", true);
    }

    /// <summary>
    /// Same pattern with slot 2 as the target; the check order differs, but with a single raised
    /// flag the result is the same.
    /// </summary>
    public void Card2Animation()
    {
        if (PlayerCardsAnimator.GetBool("CardToPlay1"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay1", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay3"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay3", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay4"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay4", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay5"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay5", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay6"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay6", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay7"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay7", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay8"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay8", false);
        }

        PlayerCardsAnimator.SetBool("CardToPlay2", true);
    }

    /// <summary>
    /// Same pattern with slot 3 as the target.
    /// </summary>
    public void Card3Aniamtion()
    {
        if (PlayerCardsAnimator.GetBool("CardToPlay2"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay2", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay1"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay1", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay4"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay4", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay5"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay5", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay6"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay6", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay7"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay7", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay8"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay8", false);
        }

        PlayerCardsAnimator.SetBool("CardToPlay3", true);
    }

    /// <summary>
    /// Same pattern with slot 4 as the target.
    /// </summary>
    public void Card4Aniamtion()
    {
        if (PlayerCardsAnimator.GetBool("CardToPlay2"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay2", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay3"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay3", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay1"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay1", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay5"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay5", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay6"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay6", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay7"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay7", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay8"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay8", false);
        }

        PlayerCardsAnimator.SetBool("CardToPlay4", true);
    }

    /// <summary>
    /// Same pattern with slot 5 as the target.
    /// </summary>
    public void Card5Animation()
    {
        if (PlayerCardsAnimator.GetBool("CardToPlay2"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay2", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay3"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay3", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay4"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay4", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay1"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay1", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay6"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay6", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay7"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay7", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay8"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay8", false);
        }
        PlayerCardsAnimator.SetBool("CardToPlay5", true);
    }

    /// <summary>
    /// Same pattern with slot 6 as the target.
    /// </summary>
    public void Card6Animation()
    {
        if (PlayerCardsAnimator.GetBool("CardToPlay2"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay2", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay3"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay3", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay4"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay4", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay5"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay5", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay1"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay1", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay7"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay7", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay8"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay8", false);
        }

        PlayerCardsAnimator.SetBool("CardToPlay6", true);
    }

    /// <summary>
    /// Same pattern with slot 7 as the target.
    /// </summary>
    public void Card7Animation()
    {
        if (PlayerCardsAnimator.GetBool("CardToPlay2"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay2", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay3"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay3", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay4"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay4", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay5"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay5", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay6"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay6", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay1"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay1", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay8"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay8", false);
        }

        PlayerCardsAnimator.SetBool("CardToPlay7", true);
    }

    /// <summary>
    /// Same pattern with slot 8 as the target; here CardToPlay1 is checked last.
    /// </summary>
    public void Card8Animation()
    {
        if (PlayerCardsAnimator.GetBool("CardToPlay2"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay2", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay3"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay3", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay4"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay4", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay5"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay5", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay6"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay6", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay7"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay7", false);
        }
        else if (PlayerCardsAnimator.GetBool("CardToPlay1"))
        {
            PlayerCardsAnimator.SetBool("CardToPlay1", false);
        }

        PlayerCardsAnimator.SetBool("CardToPlay8", true);
    }

    /// <summary>
    /// Lowers the first raised CardToPlay flag, checking 1 through 8 in order. With one flag
    /// raised, this leaves all eight lowered; if two were raised, the higher-numbered one stays
    /// set.
    /// </summary>
    public void PlayerCardStopAllAnimation()
    {
        if(PlayerCardsAnimator.GetBool("CardToPlay1"))
            PlayerCardsAnimator.SetBool("CardToPlay1", false);
        else if (PlayerCardsAnimator.GetBool("CardToPlay2"))
            PlayerCardsAnimator.SetBool("CardToPlay2", false);
        else if (PlayerCardsAnimator.GetBool("CardToPlay3"))
            PlayerCardsAnimator.SetBool("CardToPlay3", false);
        else if (PlayerCardsAnimator.GetBool("CardToPlay4"))
            PlayerCardsAnimator.SetBool("CardToPlay4", false);
        else if (PlayerCardsAnimator.GetBool("CardToPlay5"))
            PlayerCardsAnimator.SetBool("CardToPlay5", false);
        else if (PlayerCardsAnimator.GetBool("CardToPlay6"))
            PlayerCardsAnimator.SetBool("CardToPlay6", false);
        else if (PlayerCardsAnimator.GetBool("CardToPlay7"))
            PlayerCardsAnimator.SetBool("CardToPlay7", false);
        else if (PlayerCardsAnimator.GetBool("CardToPlay8"))
            PlayerCardsAnimator.SetBool("CardToPlay8", false);

    }

    /// <summary>
    /// Sets all nine CardsInHand parameters in one pass so that at most one matches the count.
    /// Example: cardsInHand 5 raises CardsInHand5 and lowers 0–4 and 6–8; a value outside 0–8, such
    /// as 9 or -1, lowers all nine.
    /// </summary>
    public void CardsInHandAnimation(int cardsInHand)
    {
        for (int i = 0; i < 9; i++)
        {
            // The parameter name is built from the loop index, so the Animator needs CardsInHand0
            // through CardsInHand8 defined.
            PlayerCardsAnimator.SetBool("CardsInHand" + i.ToString(), i == cardsInHand);
        }
    }
}
