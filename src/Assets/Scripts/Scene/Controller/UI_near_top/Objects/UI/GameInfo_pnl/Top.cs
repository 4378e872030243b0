/*
 * Fills the top bar with the player's picture, name and coins from _playerInfo. It switches the
 * game-info panel between two layouts depending on _masterScript.currentLevel. Start caches a
 * visible and a transparent colour taken from TopCall_txt, applies the layout, then writes
 * picture, name and coins. The Get methods are public so other scripts, such as Add after a coin
 * change, can redraw one field. Each of them finds its target by name on every call.
 */
using UnityEngine;
using UnityEngine.UI;

public class Top : MonoBehaviour {

    /// <summary>
    /// Scratch reference overwritten by each GameObject.Find. Find returns only active objects, so
    /// a missing or inactive name gives a NullReferenceException on the next line.
    /// </summary>
    GameObject TopGameobjcet;
    public _playerInfo playerInfo;
    public Sprite[] TopSprite = new Sprite[3];

    Color textColor0;
    Color textColor1;

    public static bool gameInfo = false;
    // Use this for initialization
	void Start () {
        TopGameobjcet = GameObject.Find("TopCall_txt");
        // textColor1 keeps TopCall_txt's own colour and alpha, and textColor0 is the same colour
        // with alpha 0. The seven texts are shown or hidden by assigning these, so each of them
        // takes TopCall_txt's colour rather than its own.
        textColor0 = TopGameobjcet.GetComponent<Text>().color;
        textColor1 = TopGameobjcet.GetComponent<Text>().color;
        textColor0.a = 0f;

        // GameInfo must run after the two colours are set, because it applies them.
        GameInfo();

        GetProfileImage();
        GetProfileName();
        GetProfileCoin();
	}

    public void Profile()
    {
    }

    public void GetProfileImage()
    {
        TopGameobjcet = GameObject.Find("MyFace_img");
        TopGameobjcet.GetComponent<Image>().sprite = playerInfo.GetPlayerImage();
    }

    public void GetProfileName()
    {
        TopGameobjcet = GameObject.Find("MyName_txt");
        TopGameobjcet.GetComponent<Text>().text = playerInfo.GetPlayerName();
    }

    public void GetProfileCoin()
    {
        TopGameobjcet = GameObject.Find("Coin_ver");
        TopGameobjcet.GetComponent<Text>().text = playerInfo.GetPlayerCoin();
    }

    public void GetProfileTrophy()
    {
        TopGameobjcet = GameObject.Find("LBPosition_img");
        // The trophy is stored as a string and parsed into an index for GetTrophySprite; a
        // non-numeric value makes int.Parse throw.
        TopGameobjcet.GetComponent<Image>().sprite = playerInfo.GetTrophySprite(int.Parse(playerInfo.GetPlayerTrophy()));
    }

    public void GameInfo()
    {
        // Any level other than 2 uses TopSprite[0], hides the six call and point texts and shows
        // CurrentScene_txt. Level 2 uses TopSprite[1] and flips each of those seven visibilities.
        if (_masterScript.currentLevel != 2)
        {
            TopGameobjcet = GameObject.Find("GameInfo_pnl");
            TopGameobjcet.GetComponent<Image>().sprite = TopSprite[0];

            //1.
            TopGameobjcet = GameObject.Find("TopCall_txt");
            TopGameobjcet.GetComponent<Text>().color = textColor0;

            //2.
            TopGameobjcet = GameObject.Find("TopCaller_var");
            TopGameobjcet.GetComponent<Text>().color = textColor0;

            //3.
            TopGameobjcet = GameObject.Find("OuerPoint_txt");
            TopGameobjcet.GetComponent<Text>().color = textColor0;

            //4.
            TopGameobjcet = GameObject.Find("OuerPoint_ver");
            TopGameobjcet.GetComponent<Text>().color = textColor0;

            //5.
            TopGameobjcet = GameObject.Find("TheirPoint_txt");
            TopGameobjcet.GetComponent<Text>().color = textColor0;

            //6.
            TopGameobjcet = GameObject.Find("TheirPoint_ver");
            TopGameobjcet.GetComponent<Text>().color = textColor0;

            //7.
            TopGameobjcet = GameObject.Find("CurrentScene_txt");
            TopGameobjcet.GetComponent<Text>().color = textColor1;
        }
        else
        {
            TopGameobjcet = GameObject.Find("GameInfo_pnl");
            TopGameobjcet.GetComponent<Image>().sprite = TopSprite[1];

            //1.
            TopGameobjcet = GameObject.Find("TopCall_txt");
            TopGameobjcet.GetComponent<Text>().color = textColor1;

            //2.
            TopGameobjcet = GameObject.Find("TopCaller_var");
            TopGameobjcet.GetComponent<Text>().color = textColor1;

            //3.
            TopGameobjcet = GameObject.Find("OuerPoint_txt");
            TopGameobjcet.GetComponent<Text>().color = textColor1;

            //4.
            TopGameobjcet = GameObject.Find("OuerPoint_ver");
            TopGameobjcet.GetComponent<Text>().color = textColor1;

            //5.
            TopGameobjcet = GameObject.Find("TheirPoint_txt");
            TopGameobjcet.GetComponent<Text>().color = textColor1;

            //6.
            TopGameobjcet = GameObject.Find("TheirPoint_ver");
            TopGameobjcet.GetComponent<Text>().color = textColor1;

            //7.
            TopGameobjcet = GameObject.Find("CurrentScene_txt");
            TopGameobjcet.GetComponent<Text>().color = textColor0;
        }
    }

    public void Add()
    {
    }
    
}
