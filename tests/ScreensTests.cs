/*
 * Checks the screens around the match end to end, reading the lines printed after each echoed
 * click. Several tests sign up an account first and reuse its prefs file in a later run. What one
 * run saves, such as the music setting, coins, achievements or login, is therefore checked by the
 * next. Tests that need no account pass Start.NoServer.
 */
using System.Linq;
using Xunit;

// Jobs 16 to 22: the menu and settings, customisation, the profile, buying coins and help, through the start.
public class ScreensTests
{
    [Fact]
    public void TheMenuAndSettingsSwitchMusicAndOpenEveryScreen()
    {
        string prefs = Start.SignedUp("Meg", "Menu");
        var lines = Start.Run("FBLogin.PlayButtonClicked; Menu.ShowHideMenu; Menu.ShowHideSettigns; Menu.MusicButton; Menu.MusicButton; " +
            "Menu.ShowInterface; Menu.ShowProfile; Menu.ShowAboutUs; Menu.ShowHelp; Menu.Home; Menu.SignOutPreGame", prefs);

        Assert.Contains("Animator _menuController.ShowMenu: True", lines.After("Menu.ShowHideMenu"));
        Assert.Contains("Animator _menuController.ShowSettings: True", lines.After("Menu.ShowHideSettigns"));
        // These are the lines from the first MusicButton echo up to the next echo, so they show
        // what the first click did: music on.
        var musicOn = lines.SkipWhile(l => l != "> Menu.MusicButton").Skip(1).TakeWhile(l => !l.StartsWith(">")).ToList();
        Assert.Equal(new[] { "Image Music_btn: MusicOn", "AudioSource mySource mute: False" }, musicOn);
        // After takes the last echo, so the first two lines after the second click must show music
        // off.
        Assert.Equal(new[] { "Image Music_btn: MusicOff", "AudioSource mySource mute: True" }, lines.After("Menu.MusicButton").Take(2));
        // Each menu click must load its own scene: 3 interface, 4 profile, 5 about, 6 help, 1 home
        // and 0 sign out.
        foreach (var (click, scene) in new[] { ("ShowInterface", 3), ("ShowProfile", 4), ("ShowAboutUs", 5), ("ShowHelp", 6), ("Home", 1), ("SignOutPreGame", 0) })
            Assert.Equal("Scene " + scene + " loaded", lines.After("Menu." + click).First(l => l.StartsWith("Scene")));
        Assert.Contains(lines.After("Menu.Home"), l => l.StartsWith("Ad destroyed"));
        // A run with no commands on the same prefs must not show the post-login animation, so
        // signing out cleared the saved login.
        Assert.DoesNotContain("Animator _loginController.PostLogin: True", Start.Run("", prefs));
    }

    [Fact]
    public void TheMusicSettingIsKeptForTheNextStart()
    {
        string prefs = Start.NewPrefs();
        // One click turns music on. A second run on the same prefs must show it on without any
        // click.
        Start.Run("FBLogin.PlayButtonClicked; Menu.MusicButton", prefs, server: Start.NoServer);

        Assert.Contains("Image Music_btn: MusicOn", Start.Run("FBLogin.PlayButtonClicked", prefs, server: Start.NoServer));
    }

    [Fact]
    public void AnUnlockedCardDeckIsChosenAndShownInTheNextMatch()
    {
        string prefs = Start.SignedUp("Ida", "Deck");

        // Unlocking the first achievement makes the next card deck available. Next picks it, and
        // the match that follows deals from it.
        var lines = Start.Run("FBLogin.PlayButtonClicked; Menu.ShowProfile; ProfileButtons.AchievementsButton; Achievements.Achievement1; Achievements.UnlockAchievements; " +
            "Menu.ShowInterface; Interface.ChangeCard; Interface.Next; Menu.Home; _gameselectController.StartButton; wait 6", prefs);

        Assert.Contains("Button Next_btn interactable: True", lines.After("Interface.ChangeCard"));
        Assert.Contains("Text NameOfProduct_txt: Simple CardDeck", lines.After("Interface.Next"));
        var dealt = lines.After("wait 6").Where(l => l.StartsWith("Image BaseCard")).ToList();
        Assert.Equal(4, dealt.Count);
        // The index between the brackets of each dealt card must lie between 32 and 63.
        Assert.All(dealt, l => Assert.InRange(int.Parse(l.Split('[', ']')[1]), 32, 63));
    }

    [Fact]
    public void TheProfileShowsAchievementsAndUnlocksTheNextForItsPrice()
    {
        string email = Start.NewEmail(), prefs = Start.SignedUp("Ace", "Hunter", email);

        var lines = Start.Run("FBLogin.PlayButtonClicked; Menu.ShowProfile; ProfileButtons.AchievementsButton; " +
            "Achievements.Achievement1; Achievements.UnlockAchievements; Menu.Home", prefs);
        // This run uses a new prefs file, so the coins and achievement it shows come from the
        // account on the server.
        var kept = Start.Run(Start.LogIn(email, "secret1") + "; FBLogin.PlayButtonClicked; Menu.ShowProfile; Achievements.Achievement1");

        var shown = lines.After("ProfileButtons.AchievementsButton");
        Assert.Contains("Animator _profileController.Achievements: True", shown);
        Assert.Contains("Image Achievement1_img colour: RGBA(1, 1, 1, 0)", shown);
        Assert.Contains("Text Unlock_txt: 300", lines.After("Achievements.Achievement1"));
        Assert.Contains("Animator Achievements.Congratulation: True", lines.After("Achievements.UnlockAchievements"));
        // 300 taken for the first achievement leaves 50, as in the rules test's row where 350
        // becomes 50.
        Assert.Contains("Text Coin_ver: 50", lines.After("Menu.Home"));
        Assert.Contains("Text PLCoin_ver: 50", kept);
        Assert.Contains("Text AchievementUnlockedName: 29 Beginner", kept.After("Achievements.Achievement1"));
    }

    [Fact]
    public void ABKashPaymentIsNeverConfirmedAndTheCoinsStay()
    {
        string prefs = Start.SignedUp("Pay", "Er");

        // The typed transaction id is sent for verification, and this run must report it as not
        // verified.
        var lines = Start.Run("FBLogin.PlayButtonClicked; Menu.ShowProfile; ProfileButtons.AchievementsButton; Achievements.GetCoinOn; Achievements.GetCoinOkPressed; " +
            "Achievements.Payment1T; Achievements.ConfirmationOK; Achievements.BKashOk; type TransectionIDVer 8N7A6D5C4B; Achievements.TransectionId; " +
            "Achievements.EnterTransectionIdOk; Menu.Home", prefs);

        Assert.Contains("Text BKashAmount: 49", lines.After("Achievements.ConfirmationOK"));
        Assert.Contains("Animator Achievements.EnterTID: True", lines.After("Achievements.BKashOk"));
        Assert.Contains("Animator Achievements.IDNotVerified: True", lines.After("Achievements.EnterTransectionIdOk"));
        Assert.DoesNotContain("Animator Achievements.IDVerified: True", lines);
        // The balance stays at 350 because no payment was confirmed.
        Assert.Contains("Text Coin_ver: 350", lines.After("Menu.Home"));
    }

    [Fact]
    public void TheRankingShowsTheDivisionOfThePlayersTrophies()
    {
        // With no account and no server, the ranking shows the lowest division.
        var lines = Start.Run("FBLogin.PlayButtonClicked; Menu.ShowProfile; ProfileButtons.RankingButton", server: Start.NoServer);

        var ranking = lines.After("ProfileButtons.RankingButton");
        Assert.Contains("Text Devision_txt: Unranked", ranking);
        Assert.Contains("Image RankC_img: TrophySprite[0]", ranking);
        Assert.Contains("Animator _profileController.Ranking: True", ranking);
    }

    [Fact]
    public void HelpOpensTheHelpPage()
    {
        var lines = Start.Run("FBLogin.PlayButtonClicked; Menu.ShowHelp; Help.UrlClicked", server: Start.NoServer);

        // Exactly one line follows the help click: the page that was opened.
        Assert.Equal(new[] { "URL opened: http://gamehelp.example/help/" }, lines.After("Help.UrlClicked"));
    }
}
