/*
 * Drives the bonus, share and message panel. On Start it asks the server which rewards and
 * messages are pending and stores the answers as string flags in _playerInfo, where only "1" means
 * available. It shows or hides badge images and texts by swapping opaque and transparent colours.
 * Three Animator bools, Message, Share and Bonus, open one sub-panel at a time, because each On
 * method clears the other two. Redeeming the daily bonus or sharing calls an endpoint, clears the
 * flag, adds 170 coins locally and asks Top to redraw the coin text. Every UI element is looked up
 * by name with GameObject.Find.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using _Connector;

public class Add : MonoBehaviour {

    /// <summary>
    /// Set in Start, so the On and Off methods need Start to have run first.
    /// </summary>
    private Animator AddAnimator;
    /// <summary>
    /// Scratch reference overwritten by each GameObject.Find lookup; it carries no state between
    /// calls.
    /// </summary>
    private GameObject AddObject;
    public _FBStateManager fbStateManager;
    public _playerInfo playerInfo;
    public Top top;

    /// <summary>
    /// Built in Start from the MessageCount badge colours. The 0 versions have alpha 0 to hide an
    /// element and the 1 versions have alpha 1 to show it, keeping the original RGB.
    /// </summary>
    Color spriteColor0;
    Color spriteColor1;
    Color textColor0;
    Color textColor1;
	// Use this for initialization
	void Start () {
        AddAnimator = GetComponent<Animator>();

        //1.MessageCount_img
        AddObject = GameObject.Find("MessageCount_img");
        // Color is a struct, so both fields get independent copies; e.g. a colour of (1,0,0,0.5)
        // becomes (1,0,0,0) and (1,0,0,1) after the next lines.
        spriteColor0 = AddObject.GetComponent<Image>().color;
        spriteColor1 = AddObject.GetComponent<Image>().color;

        spriteColor0.a = 0f;
        spriteColor1.a = 1f;

        //2.MessageCount_txt
        AddObject = GameObject.Find("MessageCount_txt");
        textColor0 = AddObject.GetComponent<Text>().color;
        textColor1 = AddObject.GetComponent<Text>().color;

        textColor0.a = 0f;
        textColor1.a = 1f;

        // PostLogin.loggedInCheck chooses between asking the server and the fallback that sets
        // every flag to "0" and disables the three panel buttons.
        if (PostLogin.loggedInCheck == true)
        {

            //--------------------------
            string myApiKey = playerInfo.GetApiKey();
            // The endpoint is the master link plus ".php/check_bonus_and_msg/" plus the API key;
            // e.g. base "base" and key "K" give "base.php/check_bonus_and_msg/K".
            string link = playerInfo.GetMasterLink() + ".php/check_bonus_and_msg/" + myApiKey;
            Debug.Log(playerInfo.GetMasterLink() + ".php/check_bonus_and_msg/");
            Client client = new Client();
            client.uri = link;
            client.Encode();
            // The return message of Connection is ignored. If the download failed or came back
            // empty, each Result call below returns "Null", so all four flags become "Null", which
            // the == "1" checks treat like "0".
            client.Connection();

            string DailyBonus = client.Result("dailyBonus");
            string SharingBonus = client.Result("sharingBonus");
            string MessageBoard = client.Result("msg");
            string IsSeen = client.Result("isSeen");

            Debug.Log(DailyBonus);
            Debug.Log(SharingBonus);
            playerInfo.SetPlayerBonusFlag(DailyBonus);
            playerInfo.SetPlayerShareFlag(SharingBonus);
            // isSeen, not msg, becomes the message flag; msg is the text later placed in
            // Message_txt.
            playerInfo.SetPlayerMessageFlag(IsSeen);
            playerInfo.SetPlayerMessage(MessageBoard);

            // Only the exact string "1" shows a badge; "0", "Null" or any other value hides it.
            if (playerInfo.GetPlayerShareFlag() == "1")
            {
                //Share_img
                AddObject = GameObject.Find("ShareCount_img");
                AddObject.GetComponent<Image>().color = spriteColor1;

                //Share_txt
                AddObject = GameObject.Find("ShareCount_txt");
                AddObject.GetComponent<Text>().color = textColor1;
            }
            else
            {
                //Share_img
                AddObject = GameObject.Find("ShareCount_img");
                AddObject.GetComponent<Image>().color = textColor0;

                //Share_txt
                AddObject = GameObject.Find("ShareCount_txt");
                AddObject.GetComponent<Text>().color = textColor0;
            }

            if (playerInfo.GetPlayerMessageFlag() == "1")
            {
                //1.MessageCount_img
                AddObject = GameObject.Find("MessageCount_img");
                AddObject.GetComponent<Image>().color = spriteColor1;

                //2.MessageCount_txt
                AddObject = GameObject.Find("MessageCount_txt");
                AddObject.GetComponent<Text>().color = textColor1;

                // Message_txt is written only when the flag is "1"; otherwise it keeps whatever
                // text it already had.
                AddObject = GameObject.Find("Message_txt");
                AddObject.GetComponent<Text>().text = playerInfo.GetPlayerMessage();
            }
            else
            {
                //1.MessageCount_img
                AddObject = GameObject.Find("MessageCount_img");
                AddObject.GetComponent<Image>().color = textColor0;

                //2.MessageCount_txt
                AddObject = GameObject.Find("MessageCount_txt");
                AddObject.GetComponent<Text>().color = textColor0;
            }

            if (playerInfo.GetPlayerBonusFlag() == "1")
            {
                //DailyBonusCount_img
                AddObject = GameObject.Find("DailyBonusCount_img");
                AddObject.GetComponent<Image>().color = spriteColor1;

                //DailyBonusCount_txt
                AddObject = GameObject.Find("DailyBonusCount_txt");
                AddObject.GetComponent<Text>().color = textColor1;
            }
            else
            {
                //DailyBonusCount_img
                AddObject = GameObject.Find("DailyBonusCount_img");
                AddObject.GetComponent<Image>().color = textColor0;

                //DailyBonusCount_txt
                AddObject = GameObject.Find("DailyBonusCount_txt");
                AddObject.GetComponent<Text>().color = textColor0;
            }
        }
        else
        {
            // For a player who is not logged in, the flags are set to "0", so any panel that opens
            // later shows the not-available texts.
            playerInfo.SetPlayerBonusFlag("0");
            playerInfo.SetPlayerShareFlag("0");
            playerInfo.SetPlayerMessageFlag("0");
            playerInfo.SetPlayerMessage("No Message.");

            //1.MessageCount_img
            AddObject = GameObject.Find("MessageCount_img");
            AddObject.GetComponent<Image>().color = textColor0;

            //2.MessageCount_txt
            AddObject = GameObject.Find("MessageCount_txt");
            AddObject.GetComponent<Text>().color = textColor0;

            //DailyBonusCount_img
            AddObject = GameObject.Find("DailyBonusCount_img");
            AddObject.GetComponent<Image>().color = textColor0;

            //DailyBonusCount_txt
            AddObject = GameObject.Find("DailyBonusCount_txt");
            AddObject.GetComponent<Text>().color = textColor0;

            //Share_img
            AddObject = GameObject.Find("ShareCount_img");
            AddObject.GetComponent<Image>().color = textColor0;

            //Share_txt
            AddObject = GameObject.Find("ShareCount_txt");
            AddObject.GetComponent<Text>().color = textColor0;

            //------Buttons
            AddObject = GameObject.Find("ShareBonus_btn");
            AddObject.GetComponent<Button>().interactable = false;

            AddObject = GameObject.Find("Message_btn");
            AddObject.GetComponent<Button>().interactable = false;

            AddObject = GameObject.Find("DailyBonus_btn");
            AddObject.GetComponent<Button>().interactable = false;
        }
	}

    //-----------Message
    public void MessageAnimationOn()
    {
        // Closing Share and Bonus before opening Message keeps at most one of the three Animator
        // bools true.
        ShareAnimationOff();
        DailyBonusOff();
        AddAnimator.SetBool("Message", true);
    }
    public void MessageAnimationOff()
    {
        AddAnimator.SetBool("Message", false);
    }

    //-----------ShareButton_On
    public void ShareAnimationOn()
    {
        // The text and the state of Share_btn are recomputed from the flag each time the panel
        // opens, so after a successful share the once-a-day text appears next time.
        if (playerInfo.GetPlayerShareFlag() == "1")
        {
            AddObject = GameObject.Find("Share_txt");
            AddObject.GetComponent<Text>().text = "Share the game with your facebook friends and get 170 bonus coin.";

            AddObject = GameObject.Find("Share_btn");
            AddObject.GetComponent<Button>().interactable = true;
        }
        else
        {
            AddObject = GameObject.Find("Share_txt");
            AddObject.GetComponent<Text>().text = "You can only share once a day.";

            AddObject = GameObject.Find("Share_btn");
            AddObject.GetComponent<Button>().interactable = false;
        }

        MessageAnimationOff();
        DailyBonusOff();
        AddAnimator.SetBool("Share", true);
    }
    //-----------ShareButton_Off
    public void ShareAnimationOff()
    {
        AddAnimator.SetBool("Share", false);
    }

    //-----------DailyBonus
    public void DailyBonusOn()
    {
        // Same pattern as Share: the flag at open time decides the text and whether Redeem_btn can
        // be pressed.
        if(playerInfo.GetPlayerBonusFlag() == "1")
        {
            AddObject = GameObject.Find("DailyBonus_txt");
            AddObject.GetComponent<Text>().text = "Your daily bonus of 170 coin is ready.";

            AddObject = GameObject.Find("Redeem_btn");
            AddObject.GetComponent<Button>().interactable = true;
        }
        else
        {
            AddObject = GameObject.Find("DailyBonus_txt");
            AddObject.GetComponent<Text>().text = "Bonus for today has been redeemed.";

            AddObject = GameObject.Find("Redeem_btn");
            AddObject.GetComponent<Button>().interactable = false;
        }
        MessageAnimationOff();
        ShareAnimationOff();
        AddAnimator.SetBool("Bonus", true);

        
    }


    public void DailyBonusOff()
    {
        AddAnimator.SetBool("Bonus", false);
    }

    public void DailyBonusRedeem()
    {
        // The flag is set to "0" right after the request, so a second press in the same session
        // only closes the panel.
        if (playerInfo.GetPlayerBonusFlag() == "1")
        {
            string myApiKey = playerInfo.GetApiKey();
            string link = playerInfo.GetMasterLink() + ".php/dailybonus/" + myApiKey;

            Client client = new Client();
            client.uri = link;
            client.Encode();
            // The response of the dailybonus request is not read. The flag reset and coin update
            // below run once Connection returns, whatever it returned.
            client.Connection();

            playerInfo.SetPlayerBonusFlag("0");
            AddObject = GameObject.Find("DailyBonusCount_img");
            AddObject.GetComponent<Image>().color = textColor0;

            AddObject = GameObject.Find("DailyBonusCount_txt");
            AddObject.GetComponent<Text>().color = textColor0;


            // Coins are kept as a string, so they are parsed, raised by 170 and written back; e.g.
            // "1000" becomes "1170". int.Parse throws on a non-numeric value, and
            // top.GetProfileCoin then copies the new string into Coin_ver.
            int coin = int.Parse(playerInfo.GetPlayerCoin()) + 170;
            playerInfo.SetNewPlayerCoin(coin.ToString());

            top.GetProfileCoin();


            DailyBonusOff();
        }
        else
        {
            DailyBonusOff();
        }
    }

    /// <summary>
    /// Started by ShareBonusOk right after InitalizeFb. It waits 3 seconds before calling
    /// ShareWithFriends, then requests the sharing bonus.
    /// </summary>
    private IEnumerator ShareBonusOkCLicked()
    {
        yield return new WaitForSeconds(3f);

        fbStateManager.ShareWithFriends();
        string apiKey = playerInfo.GetApiKey();
        string link = playerInfo.GetMasterLink() + ".php/sharingbonus/" + apiKey;
        Client client = new Client();
        client.uri = link;
        client.Encode();
        if (_FBStateManager.status) // only a share that went out earns the bonus
            client.Connection();
        // With no request made, or a failed one, result is empty and Result returns "Null", so the
        // panel closes without touching the flag or coins. The server must answer with a JSON
        // field status equal to "ok" for the bonus to apply.
        if (client.Result("status") != "ok")
        {
            ShareAnimationOff();
            yield break;
        }
        playerInfo.SetPlayerShareFlag("0");
        AddObject = GameObject.Find("ShareCount_img");
        AddObject.GetComponent<Image>().color = textColor0;

        AddObject = GameObject.Find("ShareCount_txt");
        AddObject.GetComponent<Text>().color = textColor0;

        // Same local +170 coin update as the daily bonus, followed by a redraw of the coin text.
        int coin = int.Parse(playerInfo.GetPlayerCoin()) + 170;

        playerInfo.SetNewPlayerCoin(coin.ToString());

        top.GetProfileCoin();
        
        ShareAnimationOff();
    }

    public void ShareBonusOk()
    {
        // Only a "1" share flag starts the Facebook flow; any other value just closes the panel.
        if (playerInfo.GetPlayerShareFlag() == "1")
        {
            fbStateManager.InitalizeFb();
            StartCoroutine(ShareBonusOkCLicked());
        }
        else
        {
            ShareAnimationOff();
        }
        
    }


    
}
