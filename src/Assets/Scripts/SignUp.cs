/*
 * Validates a sign-up form field by field, colouring each field's button green or red. When the
 * first name, email, password and repeated password all pass, it asks the server whether the email
 * can be used and then sends a SignUp request. The returned message is stored as the API key, and
 * the new player's name and starting values are set locally before PostLogin.LoggedIn shows them.
 * Unlike Login, no PrimaryInfo request is made.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using UnityEngine.UI;
using _Connector;
public class SignUp : MonoBehaviour {

    private GameObject SignUpObject;
    public _playerInfo playerInfo;
    public _loginController loginController;
    public PostLogin postLogin;
    [SerializeField]
    private InputField firstNameField, lastNameField, emailField, passwordField, rePasswordField;
    private string firstName;
    private string lastName;
    private string email;
    private string password;
    private string rePassword;
    private bool checkFirstName = false;
    private bool checkEmail = false;
    private bool checkPassword = false;
    private bool checkRePassword = false;

    public void SignUpWithFacebook()
    {

    }
    public void FirstNameCheck()
    {
        firstName = null;
        firstName = firstNameField.text;
        if (!string.IsNullOrEmpty(firstName))
        {
            checkFirstName = true;
            SignUpObject = GameObject.Find("SUFirstName_btn");
            SignUpObject.GetComponent<Image>().color = Color.green;
        }
        else
        {
            checkFirstName = false;
            SignUpObject = GameObject.Find("SUFirstName_btn");
            SignUpObject.GetComponent<Image>().color = Color.red;
        }
    }
    public void LastNameCheck()
    {
        lastName = null;
        // The last name is stored but never validated and is not part of the SignUpOk gate, so an
        // empty last name is accepted.
        lastName = lastNameField.text;
    }
    public void EmailCheck()
    {
        email = null;
        email = emailField.text;
        // Same pattern as Login.EmailCheck: a name part, an @, a domain label and at least one
        // dotted part of two or more word characters.
        Regex rex = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
        Match mat = rex.Match(email);
        if (mat.Success)
        {
            checkEmail = true;
            SignUpObject = GameObject.Find("SUEmail_btn");
            SignUpObject.GetComponent<Image>().color = Color.green;
        }
        else
        {
            checkEmail = false;
            SignUpObject = GameObject.Find("SUEmail_btn");
            SignUpObject.GetComponent<Image>().color = Color.red;
        }
    }
    public void PasswordCheck()
    {
        password = null;
        password = passwordField.text;
        if (password.Length >= 6)
        {
            checkPassword = true;
            SignUpObject = GameObject.Find("SUPassword_btn");
            SignUpObject.GetComponent<Image>().color = Color.green;
        }
        else
        {
            checkPassword = false;
            SignUpObject = GameObject.Find("SUPassword_btn");
            SignUpObject.GetComponent<Image>().color = Color.red;
        }
        // rePassword stays null until RepasswordCheck has run, so the match is only rechecked once
        // the confirm field has been used. This keeps a changed password from leaving a stale
        // green confirm field.
        if (rePassword != null)
            RepasswordCheck();
    }
    public void RepasswordCheck()
    {
        password = null;
        password = passwordField.text;
        rePassword = null;
        rePassword = rePasswordField.text;
        // Both fields are read fresh and compared exactly. Two empty fields match, but SignUpOk
        // also needs checkPassword, so a match alone can't pass.
        if (string.Equals(password, rePassword))
        {
            checkRePassword = true;
            SignUpObject = GameObject.Find("SURepassword_btn");
            SignUpObject.GetComponent<Image>().color = Color.green;
        }
        else
        {
            checkRePassword = false;
            SignUpObject = GameObject.Find("SURepassword_btn");
            SignUpObject.GetComponent<Image>().color = Color.red;
        }
    }
    public void SignUpOk()
    {
        if (checkFirstName && checkEmail && checkPassword && checkRePassword)
        {

            Client client = new Client();
            client.uri = playerInfo.GetMasterLink();
            client.Encode();
            client.Query("action", "CheckEmail");
            client.Query("email", email);
            client.Connection();

            string status = client.Result("status");
            // A status of ok from CheckEmail lets sign-up go ahead; any other status marks the
            // email field red below.
            if(string.Equals(status, "ok") == true)
            {
                Client client1 = new Client();
                client1.uri = playerInfo.GetMasterLink();
                client1.Encode();
                client1.Query("action", "SignUp");
                client1.Query("email", email);
                client1.Query("firstname", firstName);
                client1.Query("lastname", lastName);
                client1.Query("password", password);
                // New accounts start with 350 coins and zero achievements and trophies. The same
                // values are set locally below, so both places must change together.
                client1.Query("coin", "350");
                client1.Query("achievement", "0");
                client1.Query("trophy", "0");
                client1.Connection();

                string stat = client1.Result("status");
                string msg = client1.Result("data", "msg");
                if (string.Equals(stat, "ok") == false)
                    return; // refused: no key is kept and nobody is logged in
               
                // data.msg from the SignUp reply is kept as the API key and must be set before
                // postLogin.LoggedIn reads it.
                playerInfo.SetApiKey(msg);

                // The name is built locally from the form. If LastNameCheck never ran, lastName is
                // null and the name ends in a trailing space.
                string playerName = firstName + " " + lastName;

                playerInfo.SetDefaultImage();
                playerInfo.SetPlayerName(playerName);
                playerInfo.SetPlayerCoin("350");
                playerInfo.SetPlayerAchievement("0");
                playerInfo.SetPlayerTrophy("0");


                postLogin.LoggedIn();
                loginController.PostLoginAnimation();
                
            }
            else
            {
                // Clearing checkEmail blocks another attempt until EmailCheck passes again.
                checkEmail = false;
                SignUpObject = GameObject.Find("SUEmail_btn");
                SignUpObject.GetComponent<Image>().color = Color.red;
            }
        }
    }
    public void Login()
    {
        loginController.LoginAnimation();
    }
}
