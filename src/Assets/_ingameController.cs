/*
 * Coordinates the game scene every frame. When _gameselectController raises its static flag,
 * Update reskins the table, the extras and the cards in that order. Once, when
 * _masterScript.currentLevel is 2, it fills the ally and opponent name texts from PlayerPrefs. It
 * then starts either a multiplayer group connection or a single-player shuffle, depending on the
 * static playType.
 */
using UnityEngine;

public class _ingameController : MonoBehaviour {

    public Multiplayer multiplayer;

    public SinglePlayer singlePlayer;



    private GameObject ingameObject;



    public SwapTable swapTable;
    public PointsAndTrump pointNadTrump;
    public CardsOnTable cardsOnTable;




    /// <summary>
    /// Read here and by PointsAndTrump.Seetrump; only the exact value "Multiplayer" selects the
    /// network path.
    /// </summary>
    public static string playType;



    //make sure to case once
    public static bool levelOrganization = true;


	void Start () 
    {


	}
	
	void Update () 
    {
        if (_gameselectController.ChangeSpriteNow)
        {
            // Cleared before reskinning so each request is handled in exactly one frame.
            _gameselectController.ChangeSpriteNow = false;
            ChangeAllSprites();
        }


        if (_masterScript.currentLevel == 2 && levelOrganization)
        {
            // Cleared first so later frames skip this block even though currentLevel stays 2.
            levelOrganization = false;

            if (string.Equals(playType, "Multiplayer"))
            {
                ingameObject = GameObject.Find("PAllyName_txt");
                ingameObject.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetString("Ally");

                ingameObject = GameObject.Find("POpponentLeftName_txt");
                ingameObject.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetString("OpponentLeft");
                ingameObject = GameObject.Find("POpponentRightName_txt");
                ingameObject.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetString("OpponentRight");


                multiplayer.ConnectToGroup();
            }


            else
            {
                ingameObject = GameObject.Find("PAllyName_txt");
                ingameObject.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetString("Ally");

                ingameObject = GameObject.Find("POpponentLeftName_txt");
                ingameObject.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetString("OpponentLeft");
                ingameObject = GameObject.Find("POpponentRightName_txt");
                ingameObject.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetString("OpponentRight");

                // Both branches fill the same three name texts; only the start call differs.
                singlePlayer.Shuffle();
            }

            
        }//if
    }









    /// <summary>
    /// Each step reads its own PlayerPrefs key; the extras and the card backs both read
    /// ExtraCardNumber.
    /// </summary>
    public void ChangeAllSprites()
    {
        swapTable.ChangeTableSprite();
        pointNadTrump.ChangeExtraSprites();
        cardsOnTable.ChangeCardSprite();
        
    }











}
