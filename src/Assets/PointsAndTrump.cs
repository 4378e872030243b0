/*
 * Draws the trump suit, the team scores and the card backs from a sprite set chosen in
 * PlayerPrefs. ChangeExtraSprites must run first: it slices the chosen set's 30 sprites into
 * score, trump, seventh-card and back fields, then SetOtherSprite resets the trump buttons and
 * puts the back on the trump and score images. Later calls swap sprites on named UI Images and ask
 * _tableController for the matching animations. Seetrump chooses between the multiplayer and
 * single-player objects using the static _ingameController.playType and reads the trump index from
 * BidManager.ownerTrumpCard.
 */
using UnityEngine;

public class PointsAndTrump : MonoBehaviour {
    private GameObject pointAndTrumpGameobject;



    public _tableController tableController;


    /// <summary>
    /// Holds five sets of 30 sprites. Within a set: 0 to 5 are our positive scores, 6 to 11 our
    /// negative scores, 12 to 17 their positive scores, 18 to 23 their negative scores, 24 to 27
    /// trump suits, 28 the seventh card and 29 the back.
    /// </summary>
    public Sprite[] ExtraCardsAll = new Sprite[150];


    private Sprite[] trumpSprite = new Sprite[4];
    private Sprite SeventhCardSprite;


    /// <summary>
    /// A score magnitude from 1 to 6 maps to index magnitude minus 1.
    /// </summary>
    private Sprite[] WePosSprite = new Sprite[6];
    private Sprite[] WeNegSprite = new Sprite[6];


    private Sprite[] TheyPosSprite = new Sprite[6];
    private Sprite[] TheyNegSprite = new Sprite[6];


    private Sprite CardBackSprite;









    public SinglePlayer singlePlayer;
    public Multiplayer multiplayer;

	void Start () 
    {

	}








    public void ChangeExtraSprites()
    {
        // The set base is extraCard_count * 30. For example, ExtraCardNumber 1 gives base 30:
        // WePos 30 to 35, WeNeg 36 to 41, TheyPos 42 to 47, TheyNeg 48 to 53, trump 54 to 57,
        // seventh card 58 and back 59.
        int extraCard_count = PlayerPrefs.GetInt("ExtraCardNumber");


        //set points and their anti sprites
        for (int i = 0; i < 6; ++i)
        {
            WePosSprite[i] = ExtraCardsAll[extraCard_count * 30 + i];
            WeNegSprite[i] = ExtraCardsAll[extraCard_count * 30 + 6 + i];
            TheyPosSprite[i] = ExtraCardsAll[extraCard_count * 30 + 12 + i];
            TheyNegSprite[i] = ExtraCardsAll[extraCard_count * 30 + 18 + i];
        }


        //set trump
        for (int i = 0; i < 4; ++i)
        {
            trumpSprite[i] = ExtraCardsAll[extraCard_count * 30 + 24 + i];
        }


        //set 7th card sprite
        SeventhCardSprite = ExtraCardsAll[extraCard_count * 30 + 28];


        //card back
        CardBackSprite = ExtraCardsAll[extraCard_count * 30 + 29];

        // Runs last because it reads trumpSprite and CardBackSprite, which are filled just above.
        SetOtherSprite();
    }



    /// <summary>
    /// Gives the four trump buttons one suit each, then shows the back on the your-trump, both
    /// point and trump-card images so no earlier value is left displayed.
    /// </summary>
    void SetOtherSprite()
    {
        pointAndTrumpGameobject = GameObject.Find("Trump0_btn");
        pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = trumpSprite[0];


        pointAndTrumpGameobject = GameObject.Find("Trump1_btn");
        pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = trumpSprite[1];

        pointAndTrumpGameobject = GameObject.Find("Trump2_btn");
        pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = trumpSprite[2];

        pointAndTrumpGameobject = GameObject.Find("Trump3_btn");
        pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = trumpSprite[3];







        pointAndTrumpGameobject = GameObject.Find("YourTrump_img");
        pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = CardBackSprite;



        pointAndTrumpGameobject = GameObject.Find("OurPoint_img");
        pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = CardBackSprite;




        pointAndTrumpGameobject = GameObject.Find("TheirPoing_img");
        pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = CardBackSprite;




        pointAndTrumpGameobject = GameObject.Find("TrumpCard_img");
        pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = CardBackSprite;




    }




    //trump
    public void ShowTrump(int trumpValue)
    {
        // trumpValue must be 0 to 3 to index trumpSprite.
        tableController.ShowTrumpAnimationOn();

        pointAndTrumpGameobject = GameObject.Find("TrumpCard_img");
        pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = trumpSprite[trumpValue];

    }

    /// <summary>
    /// Turns off the glow, plays the show-trump animation and reveals the owner's trump. Both
    /// branches set the same sprite; they differ only in which game-mode object receives SeeTrump.
    /// </summary>
    public void Seetrump()
    {
        Debug.Log("Trump is working...");

        TrumpGlowOff();
        tableController.ShowTrumpAnimationOn();

        // The == operator compares string contents here, so any value other than "Multiplayer",
        // including null, takes the single-player branch.
        if( _ingameController.playType == "Multiplayer"){
            pointAndTrumpGameobject = GameObject.Find("TrumpCard_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = trumpSprite[BidManager.ownerTrumpCard];
            multiplayer.SeeTrump();
        }

        else
        {
            pointAndTrumpGameobject = GameObject.Find("TrumpCard_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = trumpSprite[BidManager.ownerTrumpCard];
            singlePlayer.SeeTrump();
        }   
    }



    //points
    public void OurPoint(int ourPoint)
    {
        // The sign chooses the positive or negative sprites and the magnitude chooses the index.
        // For example, 4 shows WePosSprite[3], -3 shows WeNegSprite[2] and 0 shows the back. The
        // same sprite goes to all three "we" images.
        if (ourPoint > 0)
        {
            pointAndTrumpGameobject = GameObject.Find("We_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = WePosSprite[ourPoint - 1];


            pointAndTrumpGameobject = GameObject.Find("SWe_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = WePosSprite[ourPoint - 1];


            pointAndTrumpGameobject = GameObject.Find("OurPoint_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = WePosSprite[ourPoint - 1];
        }


        else if (ourPoint < 0)
        {
            // Negated so the magnitude can be used as the index in the same way as the positive
            // branch.
            ourPoint = -1 * ourPoint;

            pointAndTrumpGameobject = GameObject.Find("We_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = WeNegSprite[ourPoint - 1];


            pointAndTrumpGameobject = GameObject.Find("SWe_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = WeNegSprite[ourPoint - 1];


            pointAndTrumpGameobject = GameObject.Find("OurPoint_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = WeNegSprite[ourPoint - 1];
        }


        else
        {
            pointAndTrumpGameobject = GameObject.Find("We_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = CardBackSprite;


            pointAndTrumpGameobject = GameObject.Find("SWe_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = CardBackSprite;


            pointAndTrumpGameobject = GameObject.Find("OurPoint_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = CardBackSprite;
        }
      
    }


    /// <summary>
    /// Mirrors OurPoint for the opposing team's three images, using the They arrays.
    /// </summary>
    public void TheirPoint(int theirPoint)
    {
        if (theirPoint > 0)
        {
            pointAndTrumpGameobject = GameObject.Find("They_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = TheyPosSprite[theirPoint - 1];


            pointAndTrumpGameobject = GameObject.Find("SThey_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = TheyPosSprite[theirPoint - 1];


            pointAndTrumpGameobject = GameObject.Find("TheirPoing_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = TheyPosSprite[theirPoint - 1];
        }


        else if (theirPoint < 0)
        {

            theirPoint = -1 * theirPoint;

            pointAndTrumpGameobject = GameObject.Find("They_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = TheyNegSprite[theirPoint - 1];


            pointAndTrumpGameobject = GameObject.Find("SThey_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = TheyNegSprite[theirPoint - 1];


            pointAndTrumpGameobject = GameObject.Find("TheirPoing_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = TheyNegSprite[theirPoint - 1];
        }


        else
        {
            pointAndTrumpGameobject = GameObject.Find("They_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = CardBackSprite;


            pointAndTrumpGameobject = GameObject.Find("SThey_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = CardBackSprite;


            pointAndTrumpGameobject = GameObject.Find("TheirPoing_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = CardBackSprite;
        }
    }



    //back to default sprite

    public void TrumpBack()
    {
        // Hides the revealed trump again by putting the back on the trump card image.
        pointAndTrumpGameobject = GameObject.Find("TrumpCard_img");
        pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = CardBackSprite;
    }

    /// <summary>
    /// Value codes: 0 to 3 show that trump suit, 5 shows the back and 7 shows the seventh-card
    /// sprite. The values 4, 6 and anything above 7 leave the image unchanged.
    /// </summary>
    public void YourTrump(int spriteValue)
    {
        if (spriteValue < 4)
        {
            pointAndTrumpGameobject = GameObject.Find("YourTrump_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = trumpSprite[spriteValue];
        }

        else if (spriteValue == 5)
        {
            pointAndTrumpGameobject = GameObject.Find("YourTrump_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = CardBackSprite;
        }

        else if (spriteValue == 7)
        {
            pointAndTrumpGameobject = GameObject.Find("YourTrump_img");
            pointAndTrumpGameobject.GetComponent<UnityEngine.UI.Image>().sprite = SeventhCardSprite;
        }
    }

    public void HideTrump()
    {
        
    }










    //animation
    public void TrumpGlowOn()
    {
        // The glow flag stays on until TrumpGlowOff or a full table reset clears it.
        tableController.TrumpGlowAnimationOn();
    }

    public void TrumpGlowOff()
    {
        tableController.TrumpGloeAnimationOff();
    }

    /// <summary>
    /// This parameterless overload only starts the point animation; the sprite is set by
    /// OurPoint(int).
    /// </summary>
    public void OurPoint()
    {
        tableController.OurPointAnimationOn();
    }

    public void TheirPoint()
    {
        tableController.TheirPointAnimationOn();
    }








}
