/*
 * Drives the in-game pop-up dialogs. The On and Off methods forward to _popinfoController
 * animations, while the Ok, Yes, No and choice handlers play a click, close their dialog and hand
 * the decision to the game flow. Every handler compares _ingameController.playType with
 * "Multiplayer" and sends any other value to the SinglePlayer instance. Bid and trump picks are
 * staged before they are confirmed: the TrumpNN buttons rewrite YourBid_txt, which TrumpGo reads
 * back, and the SetTrumpCardN buttons fill trumpCheck and trumpValue, which SetTrumpOk consumes.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopInfo : MonoBehaviour
{
    //References
    GameObject PopInfoObject;

    public AudioController audioController;
    public _popinfoController popinfoController;
    /// <summary>
    /// In each handler, only the instance that playType selects is called.
    /// </summary>
    public SinglePlayer singlePlayer;
    public Multiplayer multiplayer;

    /// <summary>
    /// Lowered when the trump dialog opens and raised once a card is picked; SetTrumpOk ignores
    /// presses while it is false.
    /// </summary>
    bool trumpCheck;
    /// <summary>
    /// Holds 0, 1, 2, 3 or 7, whichever SetTrumpCard button was pressed last; it is read only while
    /// trumpCheck is true.
    /// </summary>
    int trumpValue;

    public void ShufflingInfoOn()
    {
        popinfoController.ShufflingInfoAnimationOn();
    }

    public void AllPassOn()
    {
        popinfoController.AllPassAnimationOn();
    }

    public void AllPassOff()
    {
        popinfoController.AllPassAnimationOff();
    }

    /// <summary>
    /// Confirm handler: it clicks, closes the dialog and then redeals through DealAgain.
    /// </summary>
    public void AllPassOk()
    {
        audioController.PlayClickSound();

        AllPassOff();

        DealAgain();
    }

    // A new deal from a fresh deck, in the match being played
    void DealAgain()
    {
        // Setting the static firstShuffle flag before StartNextRound is what separates this path
        // from RoundResultOk, which starts the next round without touching the flag.
        if (_ingameController.playType == "Multiplayer")
        {
            Multiplayer.firstShuffle = true;
            multiplayer.StartNextRound();
        }
        else
        {
            SinglePlayer.firstShuffle = true;
            singlePlayer.StartNextRound();
        }
    }

    public void SetBidOn()
    {
        PopInfoObject = GameObject.Find("YourBid_txt");
        // "0" marks that no bid has been picked yet; TrumpGo treats it as no choice and ignores
        // the press.
        PopInfoObject.GetComponent<Text>().text = "0";

        popinfoController.SetBidAnimationOn();
    }
    public void SetBidOff()
    {
        popinfoController.SetBidAnimationOff();
    }

    /// <summary>
    /// Each TrumpNN button only stages its value in YourBid_txt, and nothing is sent until TrumpGo.
    /// A later press overwrites an earlier one, so the last press wins.
    /// </summary>
    public void Trump16()
    {
        audioController.PlayClickSound();
        PopInfoObject = GameObject.Find("YourBid_txt");
        PopInfoObject.GetComponent<Text>().text = "16";
    }

    public void Trump17()
    {
        audioController.PlayClickSound();
        PopInfoObject = GameObject.Find("YourBid_txt");
        PopInfoObject.GetComponent<Text>().text = "17";
    }

    public void Trump18()
    {
        audioController.PlayClickSound();
        PopInfoObject = GameObject.Find("YourBid_txt");
        PopInfoObject.GetComponent<Text>().text = "18";
    }

    public void Trump19()
    {
        audioController.PlayClickSound();
        PopInfoObject = GameObject.Find("YourBid_txt");
        PopInfoObject.GetComponent<Text>().text = "19";
    }

    public void Trump20()
    {
        audioController.PlayClickSound();
        PopInfoObject = GameObject.Find("YourBid_txt");
        PopInfoObject.GetComponent<Text>().text = "20";
    }

    public void Trump21()
    {
        audioController.PlayClickSound();
        PopInfoObject = GameObject.Find("YourBid_txt");
        PopInfoObject.GetComponent<Text>().text = "21";
    }

    public void Trump22()
    {
        audioController.PlayClickSound();
        PopInfoObject = GameObject.Find("YourBid_txt");
        PopInfoObject.GetComponent<Text>().text = "22";
    }

    public void Trump23()
    {
        audioController.PlayClickSound();
        PopInfoObject = GameObject.Find("YourBid_txt");
        PopInfoObject.GetComponent<Text>().text = "23";
    }

    public void Trump24()
    {
        audioController.PlayClickSound();
        PopInfoObject = GameObject.Find("YourBid_txt");
        PopInfoObject.GetComponent<Text>().text = "24";
    }

    public void Trump25()
    {
        audioController.PlayClickSound();
        PopInfoObject = GameObject.Find("YourBid_txt");
        PopInfoObject.GetComponent<Text>().text = "25";
    }

    public void Trump26()
    {
        audioController.PlayClickSound();
        PopInfoObject = GameObject.Find("YourBid_txt");
        PopInfoObject.GetComponent<Text>().text = "26";
    }

    public void Trump27()
    {
        audioController.PlayClickSound();
        PopInfoObject = GameObject.Find("YourBid_txt");
        PopInfoObject.GetComponent<Text>().text = "27";
    }

    public void Trump28()
    {
        audioController.PlayClickSound();
        PopInfoObject = GameObject.Find("YourBid_txt");
        PopInfoObject.GetComponent<Text>().text = "28";
    }

    /// <summary>
    /// Pass is staged as text as well; TrumpGo turns it into a bid of 0.
    /// </summary>
    public void TrumpPass()
    {
        audioController.PlayClickSound();
        PopInfoObject = GameObject.Find("YourBid_txt");
        PopInfoObject.GetComponent<Text>().text = "Pass";
    }

    /// <summary>
    /// Confirms the staged bid. For example, a label of "18" sets currentCallerBid to 18 and "Pass"
    /// sets it to 0. A label of "0" (nothing picked since SetBidOn) returns without calling
    /// Player0Call, so the dialog stays open.
    /// </summary>
    public void TrumpGo()
    {
        audioController.PlayClickSound(); 
        PopInfoObject = GameObject.Find("YourBid_txt");
        if (_ingameController.playType == "Multiplayer")
        {
            if (PopInfoObject.GetComponent<Text>().text != "0")
            {
                if (PopInfoObject.GetComponent<Text>().text != "Pass")
                {
                    // int.Parse relies on the label holding one of the numeric strings the TrumpNN
                    // buttons write; any other text throws FormatException.
                    multiplayer.currentCallerBid = int.Parse(PopInfoObject.GetComponent<Text>().text);
                }
                else
                {
                    multiplayer.currentCallerBid = 0;
                }
                // currentCallerBid is assigned before Player0Call runs, and the dialog closes only
                // after that call returns.
                multiplayer.Player0Call();
                SetBidOff();
            }
        }
        else
        {
            if (PopInfoObject.GetComponent<Text>().text != "0")
            {
                if (PopInfoObject.GetComponent<Text>().text != "Pass")
                {
                    singlePlayer.currentCallerBid = int.Parse(PopInfoObject.GetComponent<Text>().text);
                }
                else
                {
                    singlePlayer.currentCallerBid = 0;
                }
                singlePlayer.Player0Call();
                SetBidOff();
            }
        }
    }

    /// <summary>
    /// Shows the top bid as "bid (bidder)"; for example, topBid "20" with topBidder "Ally" displays
    /// "20 (Ally)".
    /// </summary>
    public void DoubleOn(string topBid, string topBidder)
    {
        PopInfoObject = GameObject.Find("DTopCallVer_txt");
        PopInfoObject.GetComponent<Text>().text = topBid + " (" + topBidder + ")";
        popinfoController.DoubleAnimationOn();
    }

    public void DoubleOff()
    {
        popinfoController.DoubleAnimationOff();
    }

    /// <summary>
    /// In both branches BidManager.setDouble is written before GiveLastFourCards is called; only
    /// its order relative to DoubleOff differs.
    /// </summary>
    public void DoubleYes()
    {
        audioController.PlayClickSound();

        if (_ingameController.playType == "Multiplayer")
        {
            DoubleOff();
            BidManager.setDouble = true;
            multiplayer.GiveLastFourCards();
        }
        else
        {
            BidManager.setDouble = true;
            DoubleOff();
            singlePlayer.GiveLastFourCards();
        }
    }

    /// <summary>
    /// Mirrors DoubleYes with setDouble false, so a refusal still goes on to GiveLastFourCards.
    /// </summary>
    public void DoubleNo()
    {
        audioController.PlayClickSound();

        if (_ingameController.playType == "Multiplayer")
        {
            DoubleOff();
            BidManager.setDouble = false;
            multiplayer.GiveLastFourCards();
        }
        else
        {
            BidManager.setDouble = false;
            DoubleOff();
            singlePlayer.GiveLastFourCards();
        }
    }

    public void MarriageOn()
    {
        popinfoController.MarriageAnimationOn();
    }

    public void MarriageOff()
    {
        popinfoController.MarriageAnimationOff();
    }

    public void NoTrumpOn()
    {
        popinfoController.NoTrumpAnimationOn();
    }

    public void NoTrumpOff()
    {
        popinfoController.NoTrumpAnimationOff();
    }

    /// <summary>
    /// Takes the same redeal path as AllPassOk: close the dialog, then DealAgain with firstShuffle
    /// set.
    /// </summary>
    public void NoTrumpOk()
    {
        audioController.PlayClickSound();
        NoTrumpOff();

        DealAgain();
    }

    public void OppHasNoTrumpOn()
    {
        popinfoController.OppHasNoTrumpAnimationOn();
    }

    public void OppHasNoTrumpOff()
    {
        popinfoController.OppHasNoTrumpAnimationOff();
    }

    /// <summary>
    /// Closes the dialog, then redeals through DealAgain like the other no-trump outcome.
    /// </summary>
    public void OppHasNoTrumpOk()
    {
        audioController.PlayClickSound();
        OppHasNoTrumpOff();

        DealAgain();
    }

    /// <summary>
    /// Fills two labels, the top bid as "bid (bidder)" and the name of the doubling player, before
    /// opening the dialog.
    /// </summary>
    public void RedoubleOn(string topBid, string topBidder, string doubleCaller)
    {
        PopInfoObject = GameObject.Find("RDTopCallVer_txt");
        PopInfoObject.GetComponent<Text>().text = topBid + " (" + topBidder + ")";

        PopInfoObject = GameObject.Find("RDDoublePlayerName_txt");
        PopInfoObject.GetComponent<Text>().text = doubleCaller;

        popinfoController.RedoubleAnimaitonOn();
    }

    public void RedoubleOff()
    {
        popinfoController.RedoubleAnimationOff();
    }

    /// <summary>
    /// Same shape as DoubleYes but writes BidManager.setRedouble; the flag is set before
    /// GiveLastFourCards in both branches.
    /// </summary>
    public void RedoubleYes()
    {
        audioController.PlayClickSound();

        if (_ingameController.playType == "Multiplayer")
        {
            RedoubleOff();
            BidManager.setRedouble = true;
            multiplayer.GiveLastFourCards();
        }
        else
        {
            BidManager.setRedouble = true;
            RedoubleOff();
            singlePlayer.GiveLastFourCards();
        }
    }

    /// <summary>
    /// Declining still continues to GiveLastFourCards, with setRedouble false.
    /// </summary>
    public void RedoubleNo()
    {
        audioController.PlayClickSound();

        if (_ingameController.playType == "Multiplayer")
        {
            RedoubleOff();
            BidManager.setRedouble = false;
            multiplayer.GiveLastFourCards();
        }
        else
        {
            BidManager.setRedouble = false;
            RedoubleOff();
            singlePlayer.GiveLastFourCards();
        }
    }

    public void RoundResultOn()
    {
        popinfoController.RoundResultAnimationOn();
    }

    public void RoundResultOff()
    {
        popinfoController.RoundResultAnimationOff();
    }

    /// <summary>
    /// Advances with StartNextRound and leaves firstShuffle unchanged, unlike DealAgain.
    /// </summary>
    public void RoundResultOk()
    {
        audioController.PlayClickSound();

        if (_ingameController.playType == "Multiplayer")
        {
            RoundResultOff();
            multiplayer.StartNextRound();
        }
        else
        {
            RoundResultOff();
            singlePlayer.StartNextRound();
        }
    }

    public void ShowSeventhCard()
    {
        popinfoController.SeventhCardAnimationOn();
    }

    /// <summary>
    /// Closing this pop-up is also the signal to resume play: SeventhCardDone runs on the active
    /// game mode right after the animation is turned off.
    /// </summary>
    public void HideSeventhCard()
    {
        popinfoController.SeventhCardAnimationOff();
        if (_ingameController.playType == "Multiplayer")
            multiplayer.SeventhCardDone();
        else
            singlePlayer.SeventhCardDone();
    }

    public void SinglePlayOn()
    {
        popinfoController.SinglePlayAnimationOn();
    }

    public void SinglePlayOff()
    {
        popinfoController.SingleplayAnimationOff();
    }

    /// <summary>
    /// Yes leads to SingleHand and No leads to StartGamePlay; both close the dialog first.
    /// </summary>
    public void SinglePlayYes()
    {
        audioController.PlayClickSound();

        if (_ingameController.playType == "Multiplayer")
        {
            SinglePlayOff();
            multiplayer.SingleHand();
        }
        else
        {
            SinglePlayOff();
            singlePlayer.SingleHand();
        }
    }

    public void SinglePlayNo()
    {
        audioController.PlayClickSound();

        if (_ingameController.playType == "Multiplayer")
        {
            SinglePlayOff();
            multiplayer.StartGamePlay();
        }
        else
        {
            SinglePlayOff();
            singlePlayer.StartGamePlay();
        }
    }

    public void SingleResultOn()
    {
        popinfoController.SingleResultAnimationOn();
    }

    public void SingleResultOff()
    {
        popinfoController.SingleResultAnimationOff();
    }

    /// <summary>
    /// Like RoundResultOk, it advances with StartNextRound and leaves firstShuffle unchanged.
    /// </summary>
    public void SingleResultOk()
    {
        audioController.PlayClickSound();

        if (_ingameController.playType == "Multiplayer")
        {
            SingleResultOff();
            multiplayer.StartNextRound();
        }
        else
        {
            SingleResultOff();
            singlePlayer.StartNextRound();
        }
    }

    public void SetTrumpOn()
    {
        // Clearing trumpCheck here stops a pick left over from an earlier round from confirming
        // this dialog.
        trumpCheck = false;
        popinfoController.SetTrumpAnimationOn();
    }

    public void SetTrumpOff()
    {
        popinfoController.SetTrumpAnimationOff();
    }

    /// <summary>
    /// Each SetTrumpCardN button highlights the choice through YourTrump and stages its value.
    /// Repeated presses overwrite the staged value, and nothing is committed until SetTrumpOk.
    /// </summary>
    public void SetTrumpCard0()
    {
        audioController.PlayClickSound();

        trumpCheck = true;
        popinfoController.YourTrump(0);
        trumpValue = 0;
    }

    public void SetTrumpCard1()
    {
        audioController.PlayClickSound();

        trumpCheck = true;
        popinfoController.YourTrump(1);
        trumpValue = 1;
    }

    public void SetTrumpCard2()
    {
        audioController.PlayClickSound();

        trumpCheck = true;
        popinfoController.YourTrump(2);
        trumpValue = 2;
    }

    public void SetTrumpCard3()
    {
        audioController.PlayClickSound();

        trumpCheck = true;
        popinfoController.YourTrump(3);
        trumpValue = 3;
    }

    /// <summary>
    /// This fifth button passes and stores 7 rather than its position; SetTrumpOk copies that 7
    /// unchanged into BidManager.ownerTrumpCard.
    /// </summary>
    public void SetTrumpCard4()
    {
        audioController.PlayClickSound();

        trumpCheck = true;
        popinfoController.YourTrump(7);
        trumpValue = 7;
    }

    public void SetTrumpOk()
    {
        audioController.PlayClickSound();

        // With no pick since SetTrumpOn, the press is ignored and the dialog stays open.
        if(trumpCheck)
        {
            if (_ingameController.playType == "Multiplayer")
            {
                // ownerTrumpCard is written before DoubleRedoubleCheck runs, and the dialog closes
                // only after that call returns.
                BidManager.ownerTrumpCard = trumpValue;
                multiplayer.DoubleRedoubleCheck();
            }
            else
            {
                BidManager.ownerTrumpCard = trumpValue;
                singlePlayer.DoubleRedoubleCheck();
            }
            SetTrumpOff();
        }
    }

    public void TrumpNotSeenOn()
    {
        popinfoController.TrumpNotSeenAnimationOn();
    }

    public void TrumpNotSeenOff()
    {
        popinfoController.TrumpNotSeenAnimationOff();
    }

    /// <summary>
    /// Advances with StartNextRound without setting firstShuffle.
    /// </summary>
    public void TrumpNotSeenOk()
    {
        audioController.PlayClickSound();

        if (_ingameController.playType == "Multiplayer")
        {
            TrumpNotSeenOff();
            multiplayer.StartNextRound();
        }
        else
        {
            TrumpNotSeenOff();
            singlePlayer.StartNextRound();
        }
    }

    public void WinOrLoseOn()
    {
        popinfoController.WinOrLoseAnimationOn();
    }

    public void WinOrLoseOff()
    {
        popinfoController.WinOrLoseAnimationOff();
    }

    /// <summary>
    /// Ends the whole set rather than the round by calling StartNewSet on the active mode.
    /// </summary>
    public void WinOrLoseOk()
    {
        audioController.PlayClickSound();

        if (_ingameController.playType == "Multiplayer")
        {
            WinOrLoseOff();
            multiplayer.StartNewSet();
        }
        else
        {
            WinOrLoseOff();
            singlePlayer.StartNewSet();
        }
    }

    public void FourJOn()
    {
        popinfoController.FourJAnimationOn();
    }

    public void FourJOff()
    {
        popinfoController.FourJAnimationOff();
    }

    /// <summary>
    /// Repeats the DealAgain path inline, setting firstShuffle before StartNextRound.
    /// </summary>
    public void FourJOk()
    {
        audioController.PlayClickSound();

        if (_ingameController.playType == "Multiplayer")
        {
            popinfoController.FourJAnimationOff();
            Multiplayer.firstShuffle = true;
            multiplayer.StartNextRound();
        }
        else
        {
            popinfoController.FourJAnimationOff();
            SinglePlayer.firstShuffle = true;
            singlePlayer.StartNextRound();
        }
    }

    public void YouHaveNoTrumpCardOn()
    {
        popinfoController.YouHaveNoTrumpCardAnimationOn();
    }

    public void YouHaveNoTrumpCardOff()
    {
        popinfoController.YouHaveNoTrumpCardAnimationOff();
    }

    /// <summary>
    /// Repeats the DealAgain path inline, setting firstShuffle before StartNextRound.
    /// </summary>
    public void YouHaveNoTrumpCardOk()
    {
        audioController.PlayClickSound();

        if (_ingameController.playType == "Multiplayer")
        {
            popinfoController.YouHaveNoTrumpCardAnimationOff();
            Multiplayer.firstShuffle = true;
            multiplayer.StartNextRound();
        }
        else
        {
            popinfoController.YouHaveNoTrumpCardAnimationOff();
            SinglePlayer.firstShuffle = true;
            singlePlayer.StartNextRound();
        }
        
    }

    /// <summary>
    /// Hides every dialog through one controller call; trumpCheck and the YourBid_txt label are
    /// left as they were.
    /// </summary>
    public void AllPopInfoOff()
    {
        popinfoController.AllPopInfoOFF();
    }
}
