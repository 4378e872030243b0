/*
 * Shows the cards played to the table and the base and seventh cards, using sprites picked from
 * PlayerPrefs. Start makes the four table slots transparent. ChangeCardSprite has to run before
 * any card is drawn, because it fills the Card array from the chosen deck and card back. Card0 to
 * Card3 start a slot animation on _tableController, then after 0.1 s set that slot's sprite and
 * make it opaque. The remaining methods only forward animation requests to _tableController, and
 * every UI lookup is done by name through GameObject.Find into one shared field.
 */
using UnityEngine;
using System.Collections;

public class CardsOnTable : MonoBehaviour {

    private GameObject CardsOnTableGameobject;

    public _tableController tableController;


    /// <summary>
    /// Holds the decks back to back, 32 sprites per deck, so the 160 slots fit five decks and deck
    /// n occupies indices n*32 to n*32+31.
    /// </summary>
    public Sprite[] CardDeckAll = new Sprite[160];





    /// <summary>
    /// Indexed directly by the ExtraCardNumber preference in ChangeCardSprite.
    /// </summary>
    public Sprite[] CardBack = new Sprite[5];
    /// <summary>
    /// Indices 0 to 31 are the faces of the current deck and index 32 is the back. The array is
    /// filled only by ChangeCardSprite, so every entry is null before the first call.
    /// </summary>
    private Sprite[] Card = new Sprite[33];




    void Start()
    {
        CardsOnTableGameobject = GameObject.Find("Card0_img");
        // temp is a copy of Card0_img's color with alpha forced to 0. The same value is assigned
        // to the other three slots, so they take Card0's RGB as well as the zero alpha.
        Color temp = CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().color; ;
        temp.a = 0.0f;
        CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().color = temp;



        CardsOnTableGameobject = GameObject.Find("Card1_img");
        CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().color = temp;

        CardsOnTableGameobject = GameObject.Find("Card2_img");
        CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().color = temp;

        CardsOnTableGameobject = GameObject.Find("Card3_img");
        CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().color = temp;
    }




    public void ChangeCardSprite()
    {
        // PlayerPrefs.GetInt returns 0 when the key is missing, which selects the first deck. For
        // example, CardDeckNumber 2 copies CardDeckAll[64] through CardDeckAll[95] into Card[0]
        // through Card[31].
        int cardDeck_count = PlayerPrefs.GetInt("CardDeckNumber");

        for (int i = 0; i < 32; ++i)
        {
            Card[i] = CardDeckAll[cardDeck_count * 32 + i];
        }



        int cardBack_count = PlayerPrefs.GetInt("ExtraCardNumber");
        // Uses the same ExtraCardNumber key that PointsAndTrump reads, so the card back matches
        // the chosen extras set.
        Card[32] = CardBack[cardBack_count];
    }




    /// <summary>
    /// The object name is built from the number, so cardNumber 3 targets "BaseCard3_img".
    /// spriteNumber indexes Card, and 32 shows the back.
    /// </summary>
    public void ChangeBaseCard(int cardNumber, int spriteNumber)
    {
        string temp = "BaseCard" + cardNumber.ToString() + "_img";
        CardsOnTableGameobject = GameObject.Find(temp);

        CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().sprite = Card[spriteNumber];
    }




    /// <summary>
    /// Puts the same sprite on both the seventh-card image and the no-trump image.
    /// </summary>
    public void SeventhCard(int spriteValue)
    {
        CardsOnTableGameobject = GameObject.Find("7thCard_img");
        CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().sprite = Card[spriteValue];

        CardsOnTableGameobject = GameObject.Find("NoTrumpCard_img");
        CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().sprite = Card[spriteValue];
    }




    /// <summary>
    /// The animation starts immediately, while the sprite and alpha change only after the
    /// coroutine's delay.
    /// </summary>
    public void Card0(int cardNumber)
    {
        tableController.CardOnTable0AnimationOn();
        StartCoroutine(Card0AlfaValue(cardNumber));
    }

    IEnumerator Card0AlfaValue(int cardNumber)
    {
        // The 0.1 s wait falls inside the 0.5 s CardOnTable0 animation window in _tableController,
        // so the card appears while the animation is running.
        yield return new WaitForSeconds(0.1f);

        CardsOnTableGameobject = GameObject.Find("Card0_img");
        Color temp = CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().color;
        // Alpha 1 undoes the transparency set in Start; RGB is left as it was.
        temp.a = 1.0f;

        CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().sprite = Card[cardNumber];
        CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().color = temp;

    }




    public void Card1(int cardNumber)
    {
        tableController.CardOnTable1AnimationOn();
        StartCoroutine(Card1AlfaValue(cardNumber));
    }

    IEnumerator Card1AlfaValue(int cardNumber)
    {
        yield return new WaitForSeconds(0.1f);

        CardsOnTableGameobject = GameObject.Find("Card1_img");
        Color temp = CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().color;
        temp.a = 1.0f;

        CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().sprite = Card[cardNumber];
        CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().color = temp;
    }





    public void Card2(int cardNumber)
    {
        tableController.CardOnTable2AnimationOn();
        StartCoroutine(Card2AlfaValue(cardNumber));
    }

    IEnumerator Card2AlfaValue(int cardNumber)
    {
        yield return new WaitForSeconds(0.1f);

        CardsOnTableGameobject = GameObject.Find("Card2_img");
        Color temp = CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().color;
        temp.a = 1.0f;

        CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().sprite = Card[cardNumber];
        CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().color = temp;

        
    }






    public void Card3(int cardNumber)
    {
        tableController.CardOnTable3AnimationOn();
        StartCoroutine(Card3AlfaValue(cardNumber));
    }

    IEnumerator Card3AlfaValue(int cardNumber)
    {
        yield return new WaitForSeconds(0.1f);

        CardsOnTableGameobject = GameObject.Find("Card3_img");
        Color temp = CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().color;
        temp.a = 1.0f;

        CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().sprite = Card[cardNumber];
        CardsOnTableGameobject.GetComponent<UnityEngine.UI.Image>().color = temp;
    }







    /// <summary>
    /// Clears only the four card-slot animation flags; sprites and alpha stay as they are.
    /// </summary>
    public void AllCardOnTableOff()
    {
        tableController.AllCardOnTableAnimationOff();
    }




    //round winner

    public void RoundWinner0()
    {
        // Each RoundWinner method triggers a highlight for one seat, which _tableController clears
        // after 0.6 s.
        tableController.RoundWinner0AnimationOn();
    }

    public void RoundWinner1()
    {
        tableController.RoundWinner1AnimationOn();
    }

    public void RoundWinner2()
    {
        tableController.RoundWinner2AnimationOn();
    }

    public void RoundWinner3()
    {
        tableController.RoundWinner3AnimationOn();
    }









    /// <summary>
    /// Resets every table animation flag, including trump glow, points and round winners, not just
    /// the card slots.
    /// </summary>
    public void AllTableAnimationOff()
    {
        tableController.AllTabelAnimatonOff();
    }

}
