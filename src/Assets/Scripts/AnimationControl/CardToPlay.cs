/*
 * Passes each card-hand animation request straight to the wired _playerCardsController with no
 * logic of its own, so that reference must be set before any method is called.
 */
using UnityEngine;

public class CardToPlay : MonoBehaviour
{
    //References
    public _playerCardsController playerCardsController;

    public void HideAllCards()
    {
        playerCardsController.HideAllCards();
    }

    public void Show4Cards()
    {
        playerCardsController.Show4Cards();
    }

    public void ShowAllCards()
    {
        playerCardsController.ShowAllCards();
    }

    public void AllCardToPlayOff()
    {
        playerCardsController.PlayerCardStopAllAnimation();
    }

    public void CardsInHand(int cardsInHand)
    {
        playerCardsController.CardsInHandAnimation(cardsInHand);
    }
}
