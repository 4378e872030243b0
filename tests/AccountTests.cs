using System;
using System.Linq;
using EngineStandIn;
using Xunit;

// Jobs 1 to 9: the login scene, the accounts on the server stand-in, and the lobby.
public class AccountTests
{
    [Fact]
    public void SceneZeroLoadsAndTheEmailCheckColoursTheField()
    {
        var lines = Start.Run("type emailField not-an-address; Login.EmailCheck; type emailField a@b.info; Login.EmailCheck", server: Start.NoServer);

        Assert.Equal("Scene 0 loaded", lines[0]);
        Assert.Contains("Image LEmail_btn colour: red", lines.After("type emailField not-an-address"));
        Assert.Contains("Image LEmail_btn colour: green", lines.After("type emailField a@b.info"));
        Assert.DoesNotContain(lines, l => l.StartsWith("Exception"));

        // float.Parse throws on soon inside Program.Execute, which runs under Engine.Guard; the
        // check expects the commands after that bad wait to run all the same.
        var afterTypo = Start.Run("wait soon; type emailField a@b.info; Login.EmailCheck", server: Start.NoServer);
        Assert.Contains("Image LEmail_btn colour: green", afterTypo);
    }

    [Fact]
    public void ASavedKeyLogsInAtTheNextStart()
    {
        // SignedUp gives the prefs path of a run that has signed up; an empty script on that path
        // must log in with the key saved there, with no typing.
        string prefs = Start.SignedUp("Kay", "Saved");

        var lines = Start.Run("", prefs);

        Assert.Contains("Text PLPlayerName_txt: Kay Saved", lines);
        Assert.Contains("Animator _loginController.PostLogin: True", lines);
    }

    [Fact]
    public void SignUpShowsThePostLoginPanelWithNameAndCoins()
    {
        // The 350 coins are the starting balance of a new account; the daily bonus test below
        // builds on that figure.
        var lines = Start.Run(Start.SignUp("Ann", "Lee", Start.NewEmail().Replace(".com", ".info")));

        var shown = lines.After("SignUp.SignUpOk");
        Assert.Contains("Text PLPlayerName_txt: Ann Lee", shown);
        Assert.Contains("Text PLCoin_ver: 350", shown);
        Assert.Contains("Animator _loginController.PostLogin: True", shown);
    }

    [Fact]
    public void SignUpRefusesAnEmptyFirstNameAndATakenAddress()
    {
        string email = Start.NewEmail();
        Start.Run(Start.SignUp("First", "Owner", email));

        // No first name is typed and the retyped password differs, so both fields turn red and
        // SignUpOk prints nothing at all.
        var empty = Start.Run("Login.Register; SignUp.FirstNameCheck; type emailField " + Start.NewEmail() +
            "; SignUp.EmailCheck; type passwordField secret1; SignUp.PasswordCheck; type rePasswordField secret2; SignUp.RepasswordCheck; SignUp.SignUpOk");
        var taken = Start.Run(Start.SignUp("Second", "Comer", email));

        Assert.Contains("Image SUFirstName_btn colour: red", empty);
        Assert.Contains("Image SURepassword_btn colour: red", empty);
        Assert.Empty(empty.After("SignUp.SignUpOk"));
        Assert.Equal(new[] { "Image SUEmail_btn colour: red" }, taken.After("SignUp.SignUpOk").Where(l => !l.StartsWith("Log")));

        // Here the password is changed after the retyped one has matched: PasswordCheck must then
        // mark the retyped field red again, and SignUpOk must do nothing.
        var changed = Start.Run(Start.SignUp("Third", "Typist", Start.NewEmail()).Replace("SignUp.SignUpOk", "type passwordField secret2; SignUp.PasswordCheck; SignUp.SignUpOk"));
        Assert.Contains("Image SURepassword_btn colour: red", changed.After("SignUp.PasswordCheck"));
        Assert.Empty(changed.After("SignUp.SignUpOk"));
    }

    [Fact]
    public void LogInShowsTheAccountAndRefusesAWrongPasswordOrAnUnknownAddress()
    {
        string email = Start.NewEmail();
        Start.Run(Start.SignUp("Lou", "Gin", email));

        var lines = Start.Run(Start.LogIn(email, "wrong-password") + "; " + Start.LogIn(Start.NewEmail(), "secret1") + "; " + Start.LogIn(email, "secret1"));

        // IndexOf finds the first echoed match, so this slice runs from the wrong password up to
        // the next @example.com line, which the second log-in types; the next slice starts at the
        // first secret1, which also belongs to the second log-in, and stops at the account's own
        // address in the third.
        var wrong = lines.Skip(lines.IndexOf("> type passwordField wrong-password")).TakeWhile(l => !l.Contains("@example.com")).ToList();
        Assert.Contains("Image LPassword_btn colour: red", wrong);
        Assert.DoesNotContain("Image LEmail_btn colour: red", wrong);
        var unknown = lines.Skip(lines.IndexOf("> type passwordField secret1")).TakeWhile(l => !l.Contains(email)).ToList();
        Assert.Contains("Image LEmail_btn colour: red", unknown);
        var right = lines.After("Login.LoginOk");
        Assert.Contains("Text PLPlayerName_txt: Lou Gin", right);
        Assert.Contains("Text PLCoin_ver: 350", right);

        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:9");
        try { Assert.Contains("Text PLPlayerName_txt: Lou Gin", Start.Run(Start.LogIn(email, "secret1"))); }
        finally { Environment.SetEnvironmentVariable("http_proxy", null); }
    }

    [Fact]
    public void LoginPanelsOpenAndClose()
    {
        var lines = Start.Run("Login.ForgetPassword; Login.ForgetPasswordOk; Login.EmailSentOk; Login.Register; SignUp.Login", server: Start.NoServer);

        Assert.Contains("Animator _loginController.EnterEmail: True", lines.After("Login.ForgetPassword"));
        Assert.Contains("Animator _loginController.EmailSent: True", lines.After("Login.ForgetPasswordOk"));
        Assert.Contains("Animator _loginController.EmailSent: False", lines.After("Login.EmailSentOk"));
        Assert.Contains("Animator _loginController.SignUp: True", lines.After("Login.Register"));
        Assert.Contains("Animator _loginController.SignUp: False", lines.After("SignUp.Login"));
    }

    [Fact]
    public void SignOutForgetsTheKey()
    {
        // One prefs path serves three runs: after SignOut, the next start must not log in, and
        // signing out from the lobby must load scene 0 again.
        string prefs = Start.NewPrefs();
        var lines = Start.Run(Start.SignUp("Sid", "Out", Start.NewEmail()) + "; PostLogin.SignOut", prefs);

        Assert.Contains("Animator _loginController.PostLogin: False", lines.After("PostLogin.SignOut"));
        Assert.DoesNotContain("Animator _loginController.PostLogin: True", Start.Run("", prefs));
        Assert.Contains("Scene 0 loaded", Start.Run("FBLogin.PlayButtonClicked; Menu.SignOutPreGame", prefs).After("Menu.SignOutPreGame"));
    }

    [Fact]
    public void FacebookLogInShowsTheStandInUser()
    {
        var lines = Start.Run("_FBStateManager.InitalizeFb", server: Start.NoServer);
        var signedIn = Start.Run("_FBStateManager.InitalizeFb; FBLogin.PlayButtonClicked", Start.SignedUp("Fay", "Book"));

        Assert.Contains("Text PLPlayerName_txt: Local Player", lines);
        Assert.Contains("Text PLCoin_ver: 160", lines);
        Assert.Contains("Animator FBLogin.FBPostLogin: True", lines);
        Assert.DoesNotContain("Text PLCoin_ver: 160", signedIn);   // a signed-in player keeps the balance
        Assert.Contains("Text Coin_ver: 350", signedIn);
    }

    [Fact]
    public void TheLobbyShowsThePlayerAndAnAd()
    {
        var lines = Start.Run(Start.SignUp("Lee", "Lobby", Start.NewEmail()) + "; FBLogin.PlayButtonClicked").After("FBLogin.PlayButtonClicked");

        Assert.Equal("Scene 1 loaded", lines[0]);
        Assert.Contains("Text MyName_txt: Lee Lobby", lines);
        Assert.Contains("Text Coin_ver: 350", lines);
        Assert.Contains(lines, l => l.StartsWith("Ad shown: interstitial"));
        Assert.DoesNotContain(lines, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void TheDailyBonusIsRedeemedOnceAndTheShareBonusAndMessageShow()
    {
        string email = Start.NewEmail(), prefs = Start.SignedUp("Bo", "Nus", email);

        var lines = Start.Run("FBLogin.PlayButtonClicked; Add.DailyBonusOn; Add.DailyBonusRedeem; Add.ShareAnimationOn; Add.ShareBonusOk; wait 4; Add.MessageAnimationOn; " +
            "Menu.SignOutPreGame; wait 1", prefs);
        var again = Start.Run(Start.LogIn(email, "secret1") + "; FBLogin.PlayButtonClicked; Add.DailyBonusOn", prefs);

        Assert.Contains("Text Message_txt: Welcome to 29, Bo! Your daily bonus of 170 coins waits in the lobby.", lines);
        Assert.Contains("Text Coin_ver: 520", lines.After("Add.DailyBonusRedeem"));
        Assert.Contains("Text Share_txt: Share the game with your facebook friends and get 170 bonus coin.", lines.After("Add.ShareAnimationOn"));
        Assert.Contains("Text Coin_ver: 690", lines.After("wait 4"));
        Assert.Contains("Animator Add.Message: True", lines.After("Add.MessageAnimationOn"));
        Assert.DoesNotContain("Text PLPlayerName_txt: Local Player", lines.After("Menu.SignOutPreGame"));
        Assert.Contains("Text Coin_ver: 690", again);
        Assert.Contains("Text DailyBonus_txt: Bonus for today has been redeemed.", again.After("Add.DailyBonusOn"));
    }

    [Fact]
    public void AShareBonusTheServerDidNotTakeIsNotCredited()
    {
        // This test runs in process without Start; with no server to accept the share, neither the
        // balance nor the share flag may change.
        Scene.Load(1);   // the lobby, with no server behind it
        var playerInfo = Scene.Get<_playerInfo>();
        playerInfo.SetPlayerCoin("350");
        playerInfo.SetPlayerShareFlag("1");

        Scene.Get<Add>().ShareBonusOk();
        Engine.Wait(4);

        Assert.Equal("350", playerInfo.GetPlayerCoin());
        Assert.Equal("1", playerInfo.GetPlayerShareFlag());
    }

    [Fact]
    public void TheFriendsListShowsTheOtherAccounts()
    {
        Start.Run(Start.SignUp("Fred", "Friend", Start.NewEmail()));

        var lines = Start.Run(Start.SignUp("Wes", "Lister", Start.NewEmail()) + "; FBLogin.PlayButtonClicked; wait 1");

        Assert.Contains(lines.After("wait 1"), l => l.StartsWith("Text FriendName") && l.EndsWith("_pnl: Fred Friend"));
        Assert.DoesNotContain(lines, l => l.Contains("FriendList Error") || l.Contains("Wes Lister") && l.Contains("Friend"));
    }
}
