/*
 * Runs the multiplayer waiting screen. Starting costs 150 coins and shows a five-minute countdown,
 * then three other players are fetched from the server and their slots are filled one by one after
 * random delays before the game scene loads. The groupCheck flag drives the chain: GetPlayers sets
 * it, Update passes it to GroupMemberCheck when the countdown's seconds end in 1 or 6, and each
 * slot AddFakePlayer fills sets it again. After the third slot, the next check calls StartingGame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using _Connector;

public class MultiplayerSelector : MonoBehaviour
{
    private GameObject MultiplayerSelectorObject;
    public _playerInfo playerInfo;
    public _gameselectController gameselectController;
    public PlayerSelect playerSelect;
    public _errorScript errorScript;

    public Sprite Accepted, NotAccepted;

    private bool StartClicked = false;
    private int minutes, seconds, fraction;

    /// <summary>
    /// 300 seconds gives the countdown its five-minute start; the value only decreases while
    /// StartClicked is true.
    /// </summary>
    private float timeCount = 300f;

    private Color spriteColor0, spriteColor1, textColor1, textColor0;

    private bool groupCheck = false;
    private bool player1Done = false, player2Done = false, player3Done = false;
    private string apiKey;


    // Use this for initialization
    void Start()
    {
        MultiplayerSelectorObject = GameObject.Find("StartBtnCountDown_pnl");
       
        spriteColor0 = MultiplayerSelectorObject.GetComponent<Image>().color;
        spriteColor1 = MultiplayerSelectorObject.GetComponent<Image>().color;
        MultiplayerSelectorObject = GameObject.Find("StartBtnCountDown_txt");
        textColor1 = MultiplayerSelectorObject.GetComponent<Text>().color;
        textColor0 = MultiplayerSelectorObject.GetComponent<Text>().color;
        // Each pair is copied from the same scene colour and differs only in alpha. The 0 variant
        // hides a widget and the 1 variant shows it in the colour the scene gave it.
        spriteColor0.a = 0; spriteColor1.a = 1; textColor1.a = 1; textColor0.a = 0;

        MultiplayerSelectorObject = GameObject.Find("StartBtnCountDown_pnl");
        MultiplayerSelectorObject.GetComponent<Image>().color = spriteColor0;
        MultiplayerSelectorObject = GameObject.Find("StartBtnCountDown_txt");
        MultiplayerSelectorObject.GetComponent<Text>().color = textColor0;
        MultiplayerSelectorObject = GameObject.Find("Starting_txt");
        MultiplayerSelectorObject.GetComponent<Text>().color = textColor0;

    }

    // Update is called once per frame
    void Update()
    {
        if (StartClicked == true)
        {
            timeCount -= Time.deltaTime;
            // The time is truncated to whole seconds before splitting, so 187.6 seconds left
            // becomes 187 and is shown as 03:07.
            minutes = ((int)timeCount) / 60;
            seconds = ((int)timeCount) % 60;
            fraction = ((int)timeCount) * 100 % 100;
            if (timeCount > 0)
            {
                MultiplayerSelectorObject = GameObject.Find("StartBtnCountDown_txt");
                MultiplayerSelectorObject.GetComponent<Text>().text = String.Format("{0:00}:{1:00}", minutes, seconds);
            }
        }
        // Seconds ending in 1 or 6 open a one-second window. Clearing groupCheck inside it makes
        // the check fire once per flag set, even though Update runs every frame during that
        // second. A freshly set flag can wait up to about five seconds for the next window.
        if (seconds % 5 == 1 && groupCheck == true)
        {
            groupCheck = false;
            GroupMemberCheck();
        }

    }

    public void GroupMemberCheck()
    {
        if (player3Done != true)
        {
            // While any slot is still empty another one is filled; once all three are done the
            // match starts.
            StartCoroutine(AddFakePlayer());
        }
        else
        {
            StartingGame();
        }

    }
    IEnumerator AddFakePlayer()
    { 
            // Random.Range with int arguments excludes the upper bound, so the wait is a whole
            // number of seconds from 5 to 29.
            float Count = UnityEngine.Random.Range(5, 30);
                yield return new WaitForSeconds(Count);
                // Fills the first empty slot in the order left opponent, ally, right opponent,
                // using names stored by GetPlayers. It then sets groupCheck so that Update
                // schedules the next round.
                if (player1Done != true)
                {
                    MultiplayerSelectorObject = GameObject.Find("PSOponentLeftStatus_txt");
                    MultiplayerSelectorObject.GetComponent<Text>().text = playerInfo.GetPlayer1Name();
                    MultiplayerSelectorObject = GameObject.Find("PSOponentLeftStatus_img");
                    MultiplayerSelectorObject.GetComponent<Image>().sprite = Accepted;
                    player1Done = true;
                    groupCheck = true;
                }
                else if (player2Done != true)
                {
                    MultiplayerSelectorObject = GameObject.Find("PSAllyStatus_txt");
                    MultiplayerSelectorObject.GetComponent<Text>().text = playerInfo.GetPlayer2Name();
                    MultiplayerSelectorObject = GameObject.Find("PSAllyStatus_img");
                    MultiplayerSelectorObject.GetComponent<Image>().sprite = Accepted;
                    player2Done = true;
                    groupCheck = true;
                }
                else if (player3Done != true)
                {
                    MultiplayerSelectorObject = GameObject.Find("PSOponentRightStatus_txt");
                    MultiplayerSelectorObject.GetComponent<Text>().text = playerInfo.GetPlayer3Name();
                    MultiplayerSelectorObject = GameObject.Find("PSOponentRightStatus_img");
                    MultiplayerSelectorObject.GetComponent<Image>().sprite = Accepted;
                    player3Done = true;
                    groupCheck = true;
                }
    }
    public void MultiplayerStart()
    {
        // The coin value in playerInfo must be an integer string for int.Parse. For example, a
        // balance of 350 becomes 200 after the 150 charge.
        int coins = int.Parse(playerInfo.GetPlayerCoin());
        if (coins >= 150)
        {
            coins -= 150;
            playerInfo.SetNewPlayerCoin(coins.ToString());
            // The Start button is hidden and disabled, and SinglePlayer_btn and MyZone_btn are
            // locked, so no other mode can begin while the countdown runs.
            _gameselectController.ChangeSpriteNow = true;
            gameselectController.MultiplayerAnimationOff();
            MultiplayerSelectorObject = GameObject.Find("StartBtn_pnl");
            MultiplayerSelectorObject.GetComponent<Image>().color = spriteColor0;
            MultiplayerSelectorObject = GameObject.Find("Startlbl_txt");
            MultiplayerSelectorObject.GetComponent<Text>().color = textColor0;
            MultiplayerSelectorObject = GameObject.Find("Start_btn");
            MultiplayerSelectorObject.GetComponent<Button>().interactable = false;
            MultiplayerSelectorObject.GetComponent<Image>().color = spriteColor0;
            MultiplayerSelectorObject = GameObject.Find("SinglePlayer_btn");
            MultiplayerSelectorObject.GetComponent<Button>().interactable = false;
            MultiplayerSelectorObject = GameObject.Find("MyZone_btn");
            MultiplayerSelectorObject.GetComponent<Button>().interactable = false;
            MultiplayerSelectorObject = GameObject.Find("StartBtnCountDown_pnl");
            MultiplayerSelectorObject.GetComponent<Image>().color = spriteColor1;
            MultiplayerSelectorObject = GameObject.Find("StartBtnCountDown_txt");
            MultiplayerSelectorObject.GetComponent<Text>().color = textColor1;
            MultiplayerSelectorObject = GameObject.Find("Starting_txt");
            MultiplayerSelectorObject.GetComponent<Text>().color = textColor0;

            // All three slots go back to the NotAccepted sprite before any player is added.
            MultiplayerSelectorObject = GameObject.Find("PSOponentLeftStatus_img");
            MultiplayerSelectorObject.GetComponent<Image>().sprite = NotAccepted;
            MultiplayerSelectorObject = GameObject.Find("PSAllyStatus_img");
            MultiplayerSelectorObject.GetComponent<Image>().sprite = NotAccepted;
            MultiplayerSelectorObject = GameObject.Find("PSOponentRightStatus_img");
            MultiplayerSelectorObject.GetComponent<Image>().sprite = NotAccepted;

            // The seconds value that gates group checks in Update only changes while this is true,
            // so the slot chain waits for the countdown to run.
            StartClicked = true;

            GetPlayers();

        }
        else
        {
            // Without enough coins, a static flag is set before loading scene 4; static fields
            // keep their values across the scene load.
            _profileController.FromPreGame = true;

            Application.LoadLevel(4);
        }

    }
    public void GetPlayers()
    {
        apiKey = playerInfo.GetApiKey();
        // The player list comes from the master link with ".php/users" appended, and this request
        // carries no query parameters.
        string uri = playerInfo.GetMasterLink() + ".php/users";
        Client client = new Client();
        client.uri = uri;
        client.Encode();

        client.Connection();

        string status = client.Result("status");
        // Entries 0 to 2 supply the three other players; first and last names are joined with no
        // space between them.
        string player1 = client.Result(0, "firstname") + client.Result(0, "lastname");
        string player2 = client.Result(1, "firstname") + client.Result(1, "lastname");
        string player3 = client.Result(2, "firstname") + client.Result(2, "lastname");
        playerInfo.SetFakePlayerName(player1, player2, player3);
        Debug.Log(player1);

        string trophy1 = client.Result(0, "trophy");
        string trophy2 = client.Result(1, "trophy");
        string trophy3 = client.Result(2, "trophy");
        playerInfo.SetFakePlayerTrophy(trophy1,trophy2,trophy3);
        Debug.Log(trophy1);

        string group = client.Result(0, "group");
        Debug.Log(group);
        // An empty name for entry 0 switches to placeholder names and trophies of 1200, 850 and
        // 1000; null fields also concatenate to an empty string. Either way, the group id from
        // entry 0 is stored and groupCheck starts the slot chain.
        if (string.Equals(player1, string.Empty))
        {
            player1 = "Player1";
            player2 = "Player2";
            player3 = "Player3";
            playerInfo.SetFakePlayerName(player1, player2, player3);
            trophy1 = "1200";
            trophy2 = "850";
            trophy3 = "1000";
            playerInfo.SetFakePlayerTrophy(trophy1, trophy2, trophy3);
            playerInfo.SetGroupId(group);
            groupCheck = true;
        }
        else
        {
            playerInfo.SetGroupId(group);
            groupCheck = true;
        }
    }
    public void MultiplayerToLogin()
    {
        Application.LoadLevel(0);
    }
    public void StartingGame()
    {
        StartClicked = false;
        MultiplayerSelectorObject = GameObject.Find("StartBtnCountDown_txt");
        // spriteColor0 has alpha 0, so this hides the countdown text while Starting_txt is shown.
        MultiplayerSelectorObject.GetComponent<Text>().color = spriteColor0;
        MultiplayerSelectorObject = GameObject.Find("Starting_txt");
        MultiplayerSelectorObject.GetComponent<Text>().color = textColor1;
        // These static fields are set before LoadLevel because statics keep their values across
        // the scene change, so scene 2 can read the play type and level setup.
        _ingameController.levelOrganization = true;
        _masterScript.currentLevel = 2;
        _ingameController.playType = "Multiplayer";
        Application.LoadLevel(2);
    }
}
