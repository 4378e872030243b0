/*
 * Checks the multiplayer flow end to end through processes launched by Start. Three extra accounts
 * are signed up on the same server so the lobby has others to seat. A signed-up player's prefs
 * file is then used to launch runs that enter the lobby, play a set, leave a match or lose the
 * server. Lines are located relative to echoed commands with After and SkipWhile. The idle and
 * all-pass cases pass different seed values to Start.Run.
 */
using System.Linq;
using Xunit;

// Jobs 12 to 15 for multiplayer: the lobby's opponents, the match, leaving it, the connection error.
public class MultiplayerTests
{
    static string SignedUp(string server = null) => Start.SignedUp("Mia", "Multi", server: server);

    static void ThreeOtherAccounts(string server = null)
    {
        foreach (var name in new[] { "Olga", "Abe", "Rui" })
            Start.Run(Start.SignUp(name, "Other", Start.NewEmail()), server: server);
    }

    [Fact]
    public void TheLobbyTakesTheFeeSeatsThreeOtherAccountsAndStartsTheMatch()
    {
        ThreeOtherAccounts();
        // `wait 120` gives the lobby time to seat the others and load the match.
        var lines = Start.Run("FBLogin.PlayButtonClicked; TypeSelect.Multiplayer; MultiplayerSelector.MultiplayerStart; wait 120", SignedUp());

        // For each seat, the last status line is split at ": " and its value is taken, so each
        // entry is the final name that seat showed.
        var seats = new[] { "PSOponentLeftStatus_txt", "PSAllyStatus_txt", "PSOponentRightStatus_txt" }
            .Select(seat => lines.Last(l => l.StartsWith("Text " + seat + ": ")).Split(": ")[1]).ToList();
        // Each seat must hold another account: not a placeholder, not the player's own name and
        // not a default PlayerN name.
        Assert.All(seats, name => Assert.DoesNotContain(name, new[] { "NotAdded", "Locked", "MiaMulti", "Player1", "Player2", "Player3" }));
        // Only the match is searched, starting at the scene 2 load that follows the last `wait
        // 120` echo.
        var match = lines.After("wait 120").SkipWhile(l => l != "Scene 2 loaded").ToList();
        Assert.Contains("Text Coin_ver: 200", match);
        // The match must show the same names in the same order as the lobby: left, ally, right.
        Assert.Contains("Text POpponentLeftName_txt: " + seats[0], match);
        Assert.Contains("Text PAllyName_txt: " + seats[1], match);
        Assert.Contains("Text POpponentRightName_txt: " + seats[2], match);
        Assert.Contains("Log: Multiplayer Shuffle.....", match);
    }

    [Fact]
    public void NotLoggedInTheLobbySendsThePlayerToTheLoginScene()
    {
        // With no sign-up and no server, the lobby sends the player to login.
        var lines = Start.Run("FBLogin.PlayButtonClicked; TypeSelect.Multiplayer; MultiplayerSelector.MultiplayerToLogin", server: Start.NoServer);

        Assert.Contains("Animator _gameselectController.MultiplayerLogin: True", lines.After("TypeSelect.Multiplayer"));
        Assert.Contains("Scene 0 loaded", lines.After("MultiplayerSelector.MultiplayerToLogin"));
    }

    [Fact]
    public void AMultiplayerSetIsPlayedToItsEndAndPaysCoinsAndTrophies()
    {
        ThreeOtherAccounts();
        using var table = new Table(2, SignedUp(), Start.Server) { Play = "Multiplayer.PlayersPlay" };
        table.Click("FBLogin.PlayButtonClicked; TypeSelect.Multiplayer; MultiplayerSelector.MultiplayerStart");

        Assert.True(table.PlayUntil(l => l.StartsWith("Text WinOrLose_txt: "), 20000));
        table.Click("PopInfo.WinOrLoseOk");

        var lines = table.Lines;
        // The outcome is not fixed in advance, so the allowed trophy changes depend on which
        // result text appeared. They are the same values as in the rules test's rows.
        bool won = lines.Contains("Text WinOrLose_txt: You Win!");
        var trophies = lines.Last(l => l.StartsWith("Text FinalTrophy_txt: ")).Split(": ")[1];
        Assert.Contains(trophies, won ? new[] { "25", "20" } : new[] { "-15", "-20" });
        var coins = lines.Last(l => l.StartsWith("Text FinalCoin_txt: ")).Split(": ")[1];
        // The final coin display must equal 200 plus the FinalCoin value that was shown.
        Assert.Equal("Text Coin_ver: " + (200 + int.Parse(coins)), lines.Last(l => l.StartsWith("Text Coin_ver: ")));
        Assert.Equal("Scene 1 loaded", lines.Last(l => l.StartsWith("Scene")));
        Assert.Contains("Image GameInfo_pnl: TopSprite[0]", lines.SkipWhile(l => !l.StartsWith("Text WinOrLose_txt: ")));
        Assert.DoesNotContain(lines, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void LeavingAMultiplayerMatchCostsAHundredCoinsAndTooFewCoinsOpenGetCoins()
    {
        ThreeOtherAccounts();
        // A single process leaves a multiplayer match, starts and leaves a single-player match,
        // then tries the lobby again.
        var lines = Start.Run("FBLogin.PlayButtonClicked; TypeSelect.Multiplayer; MultiplayerSelector.MultiplayerStart; wait 120; " +
            "ExitToHome.HomeClicked; ExitToHome.ExitToHomeMultiYes; TypeSelect.SinglePlayer; _gameselectController.StartButton; wait 6; " +
            "ExitToHome.HomeClicked; ExitToHome.ExitToHomeSingleYes; TypeSelect.Multiplayer; MultiplayerSelector.MultiplayerStart; wait 1", SignedUp());

        Assert.Contains("Animator ExitToHome.ExitToHomeMulti: True", lines);
        var home = lines.After("ExitToHome.ExitToHomeMultiYes");
        Assert.Equal("Scene 1 loaded", home.First(l => l.StartsWith("Scene")));
        // This is 100 coins after the penalty, down from the 200 shown in the match.
        Assert.Contains("Text Coin_ver: 100", home);
        // After uses the last StartButton echo, which is the single-player start. The default Ally
        // name and the absence of a multiplayer shuffle show that no multiplayer state carried
        // over.
        var single = lines.After("_gameselectController.StartButton");
        Assert.Contains("Text PAllyName_txt: Ally", single);
        Assert.DoesNotContain("Log: Multiplayer Shuffle.....", single);
        // The lobby is entered with 100 coins. Instead of a match, it loads scene 4 and opens the
        // get-coins pop-up.
        var profile = lines.After("MultiplayerSelector.MultiplayerStart");
        Assert.Equal("Scene 4 loaded", profile.First(l => l.StartsWith("Scene")));
        Assert.Contains("Animator Achievements.GetCoin: True", profile);
    }

    [Fact]
    public void WithTheServerDownTheErrorPanelShowsAndLeadsBackToLogin()
    {
        string server = Start.NewServer(out var standIn);
        ThreeOtherAccounts(server);
        using var table = new Table(1, SignedUp(server), server) { Play = "Multiplayer.PlayersPlay" };
        // With the SetBid entry removed, PlayUntil can stop while the bid pop-up is open, which is
        // a known point to cut the server.
        table.Answers.Remove("SetBid");
        table.Click("FBLogin.PlayButtonClicked; TypeSelect.Multiplayer; MultiplayerSelector.MultiplayerStart");
        Assert.True(table.PlayUntil(l => l == "Animator _popinfoController.SetBid: True"));

        standIn.Stop();
        // These clicks need the stopped server. The error panel must appear, and its OK must lead
        // to scene 0.
        table.Click("PopInfo.TrumpPass; PopInfo.TrumpGo; _errorScript.OnErrorOkClicked");

        Assert.Contains("Animator _errorScript.ErrorOn: True", table.Lines);
        Assert.Equal("Scene 0 loaded", table.Lines.Last(l => l.StartsWith("Scene")));
    }

    [Fact]
    public void AnIdlePlayerIsPlayedForAndAnAllPassDealsAMultiplayerRoundAgain()
    {
        // Two runs with different seeds. One sends no clicks for 600 seconds, and the other gets
        // the all-pass pop-up and confirms it.
        var idle = Start.Run("FBLogin.PlayButtonClicked; TypeSelect.Multiplayer; MultiplayerSelector.MultiplayerStart; wait 600", SignedUp(), 2);
        var allPass = Start.Run("FBLogin.PlayButtonClicked; TypeSelect.Multiplayer; MultiplayerSelector.MultiplayerStart; wait 300; PopInfo.AllPassOk; wait 10", SignedUp(), 3);

        // These are the lines from the first single-play pop-up on. With no clicks sent, the
        // ally's bid display closes and a card is put on the table.
        var played = idle.SkipWhile(l => l != "Animator _popinfoController.SinglePlay: True").ToList();
        Assert.Contains("Animator _bidValueController.AllyBid: False", played);
        Assert.Contains("Animator _tableController.CardOnTable0: True", played);
        Assert.Contains("Animator _popinfoController.AllPass: True", allPass);
        Assert.Contains("Log: Multiplayer Shuffle.....", allPass.After("PopInfo.AllPassOk"));
    }
}
