/*
 * Validates the login form by reading each field in its check method and colouring that field's
 * button green or red. It sends a Login request only once both the email and password checks have
 * passed. A successful reply's message becomes the API key, which feeds a PrimaryInfo request
 * whose name, coin, achievement and trophy fields are stored in _playerInfo before
 * PostLogin.LoggedIn copies them to the screen. FromLoginController runs the same PrimaryInfo step
 * with the key kept in PlayerPrefs, and the remaining public methods only forward to
 * _loginController animations.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using UnityEngine.UI;
using System;
using _Connector;
public class Login : MonoBehaviour
{
    private GameObject LoginObject;
    public _playerInfo playerInfo;
    public _loginController loginController;
    public PostLogin postLogin;
    [SerializeField]
    private InputField emailField, passwordField;
    private string email;
    private string password;
    private bool checkEmail = false;
    private bool checkPassword = false;

    public void EmailCheck()
    {
        email = null;
        email = emailField.text;
        Regex rex = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
        Match mat = rex.Match(email);
        if (mat.Success)
        {
            checkEmail = true;
            LoginObject = GameObject.Find("LEmail_btn");
            LoginObject.GetComponent<Image>().color = Color.green;
        }
        else
        {
            checkEmail = false;
            LoginObject = GameObject.Find("LEmail_btn");
            LoginObject.GetComponent<Image>().color = Color.red;

        }
    }
    public void PasswordCheck()
    {
        password = null;
        password = passwordField.text;
        // Only the length is checked; six characters or more turns the field green.
        if (password.Length >= 6)
        {
            checkPassword = true;
            LoginObject = GameObject.Find("LPassword_btn");
            LoginObject.GetComponent<Image>().color = Color.green;
        }
        else
        {
            checkPassword = false;
            LoginObject = GameObject.Find("LPassword_btn");
            LoginObject.GetComponent<Image>().color = Color.red;

        }
    }
    public void ForgetPassword()
    {
        loginController.EnterEmailAnimation();
    }
    public void ForgetPasswordOk()
    {
        loginController.EmailSentAnimation();
    }
    public void ForgetPasswordCancel()
    {
        loginController.BackToLoginAnimation();
    }
    public void EmailSentOk()
    {
        loginController.BackToLoginAnimation();
    }
    public void Register()
    {
        loginController.SignUpAnimation();
    }
    public void LoginOk()
    {
        // Both flags must have been set by earlier successful EmailCheck and PasswordCheck calls;
        // otherwise pressing the button does nothing.
        if (checkEmail && checkPassword)
        {
            Client client = new Client();
            client.uri = playerInfo.GetMasterLink();
            client.Encode();
            client.Query("action", "Login");
            client.Query("email", email);
            client.Query("password", password);
            client.Connection();

            string status = client.Result("status");
            string msg = client.Result("data", "msg");

            Debug.Log(status);
            if (string.Equals(status, "ok"))
            {
                Client client1 = new Client();
                client1.uri = playerInfo.GetMasterLink();
                client1.Encode();
                client1.Query("action", "PrimaryInfo");
                // On success the login reply's data.msg holds the API key, so it goes straight
                // into the second request.
                client1.Query("apikey", msg);
                client1.Connection();

                // The key and the default image must be stored before postLogin.LoggedIn, which
                // reads the key, name, coin and image back from playerInfo.
                playerInfo.SetApiKey(msg);
                playerInfo.SetDefaultImage();

                string receiveMsg = client1.Result("name");
                playerInfo.SetPlayerName(receiveMsg);

                receiveMsg = client1.Result("coin");
                playerInfo.SetPlayerCoin(receiveMsg);

                receiveMsg = client1.Result("achievement");
                playerInfo.SetPlayerAchievement(receiveMsg);

                receiveMsg = client1.Result("trophy");
                playerInfo.SetPlayerTrophy(receiveMsg);

                postLogin.LoggedIn();
                loginController.PostLoginAnimation();
            }
            else
            {
                Debug.Log(msg);
                status = client.Result("data", "msg");
                // Clearing the flags means the checks must pass again before another Login request
                // can go out. "User not found" marks both fields red, "Password error" marks only
                // the password, and any other message changes nothing on screen.
                if (string.Equals(status, "User not found"))
                {
                    checkEmail = false;
                    LoginObject = GameObject.Find("LEmail_btn");
                    LoginObject.GetComponent<Image>().color = Color.red;

                    checkPassword = false;
                    LoginObject = GameObject.Find("LPassword_btn");
                    LoginObject.GetComponent<Image>().color = Color.red;
                }
                else if (string.Equals(status, "Password error"))
                {
                    checkPassword = false;
                    LoginObject = GameObject.Find("LPassword_btn");
                    LoginObject.GetComponent<Image>().color = Color.red;
                }
            }
        }
    }
    public void FromLoginController()
    {
        // Uses the key saved in PlayerPrefs instead of a fresh login; PostLogin.SignOut overwrites
        // that entry with "0". Unlike LoginOk, this path neither calls SetApiKey nor runs the
        // post-login animation.
        string apiKey = PlayerPrefs.GetString("PlayerAPIKey");

        Client client = new Client();
        client.uri = playerInfo.GetMasterLink();
        client.Encode();
        client.Query("action", "PrimaryInfo");
        client.Query("apikey", apiKey);
        client.Connection();

        string receiveMsg = client.Result("name");
        playerInfo.SetPlayerName(receiveMsg);

        receiveMsg = client.Result("coin");
        playerInfo.SetPlayerCoin(receiveMsg);

        receiveMsg = client.Result("trophy");
        playerInfo.SetPlayerTrophy(receiveMsg);

        receiveMsg = client.Result("achievement");
        playerInfo.SetPlayerAchievement(receiveMsg);

        playerInfo.SetDefaultImage();                
        postLogin.LoggedIn();

    }



}
