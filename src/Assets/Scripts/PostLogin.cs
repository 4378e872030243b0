/*
 * Shows the logged-in player's name, coin count and picture from _playerInfo. It also keeps a
 * static loggedInCheck flag that other scripts can read without a reference to this component.
 */
using UnityEngine;
using UnityEngine.UI;
using _Connector;

public class PostLogin : MonoBehaviour
{
    private GameObject PostLoginObject;
    public _playerInfo playerInfo;
    public _loginController loginController;
    
    private string apiKey;
    private string playerName;
    private string playerCash;
    private string playerCoin;

    public static bool loggedInCheck = false;

    public void LoggedIn()
    {
        loggedInCheck = true;
        apiKey = playerInfo.GetApiKey();
        PostLoginObject = GameObject.Find("PLPlayerName_txt");
        PostLoginObject.GetComponent<Text>().text = playerInfo.GetPlayerName();
        PostLoginObject = GameObject.Find("PLCoin_ver");
        PostLoginObject.GetComponent<Text>().text = playerInfo.GetPlayerCoin();
        PostLoginObject = GameObject.Find("PLPlayer_img");
        PostLoginObject.GetComponent<Image>().sprite = playerInfo.GetPlayerImage();
        
    }
    public void SignOut()
    {
        // Writing "0" replaces the saved key that FriendList and Login.FromLoginController read
        // from PlayerPrefs.
        PlayerPrefs.SetString("PlayerAPIKey", "0");
        loggedInCheck = false;
        loginController.LoginAnimation();
    }
}
