/*
 * Forwards game display commands to the UI components: pop-ups, player highlights, bid labels,
 * hand cards, points and trump, and table cards. Each method passes its arguments straight to one
 * or more of these components and keeps no state of its own. Show4Cards is the only method that
 * adds timing: it reveals the cards through a coroutine. EverythingOFF turns off several displays
 * in a single call.
 */
using System.Collections;
using UnityEngine;

public class _multiplayerController : MonoBehaviour
{
    /// <summary>
    /// Every forwarding call uses these references without a null check, so each one used must be
    /// assigned before the call, or a NullReferenceException is thrown.
    /// </summary>
    public PopInfo popInfo;
    public Players players;
    public BidValue bidValue;
    public CardToPlay cardToPlay;
    public SwapTable swapTable;
    public PointsAndTrump pointAndTrump;
    public CardsOnTable cardOnTable;

    private GameObject SPCGameObject;
    private bool startDone;

    public void HideAllCards() => cardToPlay.HideAllCards();

    public void CallShuffleAnimation() => popInfo.ShufflingInfoOn();

    /// <summary>
    /// The hand count is set to 4 straight away, but the cards are revealed only after two seconds;
    /// calling this twice schedules two reveals.
    /// </summary>
    public void Show4Cards()
    {
        cardToPlay.CardsInHand(4);
        StartCoroutine(ShowCards());
    }

    /// <summary>
    /// The coroutine runs on this MonoBehaviour, so deactivating its GameObject or destroying the
    /// component before the two seconds pass cancels the reveal.
    /// </summary>
    IEnumerator ShowCards()
    {
        yield return new WaitForSeconds(2f);
        cardToPlay.Show4Cards();
    }

    public void ShowBid() => popInfo.SetBidOn();

    public void PlayerPlaying() => players.PlayerPlaying();

    public void AllyPlaying() => players.AllyPlaying();

    public void OpponentLeftPlaying() => players.OpponentLeftPlaying();

    public void OpponentRightPlaying() => players.OpponentRightPlaying();

    public void PlayersAllAnimationOff() => players.PlayersAllOff();

    /// <summary>
    /// Bid values arrive as strings and are passed on without parsing or checks.
    /// </summary>
    public void AllyBidValue(string currentBidValue) => bidValue.AllyBid(currentBidValue);

    public void OpponentLeftBidValue(string currentBidValue) => bidValue.OpponentLeftBid(currentBidValue);

    public void OpponentRightBidValue(string currentBidValue) => bidValue.OpponentRightBid(currentBidValue);

    public void AllBidValueOff() => bidValue.BidValueOff();

    public void SetBidOff() => popInfo.SetBidOff();

    public void SetTrump() => popInfo.SetTrumpOn();

    public void SetDouble(string topBid, string topBidder) => popInfo.DoubleOn(topBid, topBidder);

    public void SetDoubleOff() => popInfo.DoubleOff();

    public void SetRedouble(string topBid, string topBidder, string doubleCaller) => popInfo.RedoubleOn(topBid, topBidder, doubleCaller);

    public void SetRedoubleOff() => popInfo.RedoubleOff();

    /// <summary>
    /// Unlike Show4Cards, there is no delay here: the count is set to 8 and the cards are revealed
    /// in the same call.
    /// </summary>
    public void ShowAllCards()
    {
        cardToPlay.CardsInHand(8);
        cardToPlay.ShowAllCards();
    }

    /// <summary>
    /// There is one fixed-argument wrapper for each hand size from 8 down to 0, so a caller can
    /// pick a size without passing a number.
    /// </summary>
    public void CardsInHand8() => cardToPlay.CardsInHand(8);

    public void CardsInHand7() => cardToPlay.CardsInHand(7);

    public void CardsInHand6() => cardToPlay.CardsInHand(6);

    public void CardsInHand5() => cardToPlay.CardsInHand(5);

    public void CardsInHand4() => cardToPlay.CardsInHand(4);

    public void CardsInHand3() => cardToPlay.CardsInHand(3);

    public void CardsInHand2() => cardToPlay.CardsInHand(2);

    public void CardsInHand1() => cardToPlay.CardsInHand(1);

    public void CardsInHand0() => cardToPlay.CardsInHand(0);

    public void ShowSinglePlay() => popInfo.SinglePlayOn();

    public void SinglePlayOff() => popInfo.SinglePlayOff();

    public void ShowSeventhCard() => popInfo.ShowSeventhCard();

    public void TrumpBack() => pointAndTrump.TrumpBack();

    public void ShowTrump(int trumpValue) => pointAndTrump.ShowTrump(trumpValue);

    public void TrumpGlowOn() => pointAndTrump.TrumpGlowOn();

    public void TrumpGlowOff() => pointAndTrump.TrumpGlowOff();

    public void OurPoint(int ourPoint) => pointAndTrump.OurPoint(ourPoint);

    public void TheirPoint(int theirPoint) => pointAndTrump.TheirPoint(theirPoint);

    public void YourTrump(int spriteValue) => pointAndTrump.YourTrump(spriteValue);

    public void MarriageOn() => popInfo.MarriageOn();

    public void MarriageOff() => popInfo.MarriageOff();

    /// <summary>
    /// There is one method for each table slot, 0 to 3, and each sends the card number to that
    /// slot's own method.
    /// </summary>
    public void CardOnTable0(int cardNumber) => cardOnTable.Card0(cardNumber);

    public void CardOnTable1(int cardNumber) => cardOnTable.Card1(cardNumber);

    public void CardOnTable2(int cardNumber) => cardOnTable.Card2(cardNumber);

    public void CardOnTable3(int cardNumber) => cardOnTable.Card3(cardNumber);

    public void AllCardOff() => cardOnTable.AllCardOnTableOff();

    public void ChangeBaseCard(int cardNum, int spriteNum) => cardOnTable.ChangeBaseCard(cardNum, spriteNum);

    /// <summary>
    /// The winner methods match the table slots 0 to 3, one for each seat.
    /// </summary>
    public void TableWinner0() => cardOnTable.RoundWinner0();

    public void TableWinner1() => cardOnTable.RoundWinner1();

    public void TableWinner2() => cardOnTable.RoundWinner2();

    public void TableWinner3() => cardOnTable.RoundWinner3();

    public void SeventhCard(int spriteValue) => cardOnTable.SeventhCard(spriteValue);

    public void AllPassOn() => popInfo.AllPassOn();

    public void RoundResultOn() => popInfo.RoundResultOn();

    public void WinOrLoseOn() => popInfo.WinOrLoseOn();

    public void TrumpNotSeenOn() => popInfo.TrumpNotSeenOn();

    public void SingleResultOn() => popInfo.SingleResultOn();

    public void NoTrumpOn() => popInfo.NoTrumpOn();

    public void OppHasNoTrumpOn() => popInfo.OppHasNoTrumpOn();

    public void FourJOn() => popInfo.FourJOn();

    public void YouHaveNoTrumpCardOn() => popInfo.YouHaveNoTrumpCardOn();

    /// <summary>
    /// pointAndTrump is not reset here, so the trump and points displays stay as they were.
    /// </summary>
    public void EverythingOFF()
    {
        popInfo.AllPopInfoOff();
        players.PlayersAllOff();
        bidValue.BidValueOff();
        cardToPlay.AllCardToPlayOff();
        cardOnTable.AllTableAnimationOff();
    }
}
