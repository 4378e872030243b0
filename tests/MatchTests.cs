/*
 * Plays single-player matches end to end through processes launched by Start, then checks the
 * lines those processes print. Clicks go in as commands, and `PlayUntil` keeps playing until a
 * printed line matches. The first test plays a whole set. It then launches a second process on the
 * same prefs file to read the saved result, so that file is what carries state from one run to the
 * next. The other tests play a single hand, and leave a match for home before starting another.
 * Lines are compared by where they fall after an echoed command.
 */
using System.Linq;
using Xunit;

// Jobs 10 to 12: the single-player match, played through the start.
public class MatchTests
{
    [Fact]
    public void ASinglePlayerSetIsPlayedToItsEndAndWrittenToTheHistory()
    {
        // The path is kept so that the second run below reads the history this match saved.
        string prefs = Start.NewPrefs();
        using (var table = new Table(1, prefs))
        {
            table.Click("FBLogin.PlayButtonClicked; TypeSelect.SinglePlayer; PlayerSelect.AllySelect; _gameselectController.StartButton");
            Assert.True(table.PlayUntil(l => l.StartsWith("Text WinOrLose_txt: "), 20000));
            table.Click("PopInfo.WinOrLoseOk");

            var lines = table.Lines;
            Assert.Contains("Scene 2 loaded", lines);
            Assert.Contains("Animator _playerCardsController.CardsInHand4: True", lines);
            // Only the prefix is checked, so any deck index inside the brackets passes.
            Assert.Contains(lines, l => l.StartsWith("Image BaseCard8_img: CardDeckAll["));
            Assert.Contains("Animator _popinfoController.RoundResult: True", lines);
            // At least one score line must be nonzero, which shows that points were counted during
            // the set.
            Assert.Contains(lines, l => l.StartsWith("Text OuerPoint_ver: ") && l != "Text OuerPoint_ver: 0");
            // Only the last scene line matters: after the OK click, the process must end up in
            // scene 1.
            Assert.Equal("Scene 1 loaded", lines.Last(l => l.StartsWith("Scene")));
            // SkipWhile keeps the lines from the result text onward, so the sprite must be shown
            // after the set ended, not only before it.
            Assert.Contains("Image GameInfo_pnl: TopSprite[0]", lines.SkipWhile(l => !l.StartsWith("Text WinOrLose_txt: ")));
            Assert.DoesNotContain(lines, l => l.StartsWith("Exception"));
        }

        // This is a new process on the same prefs with no reachable server. Either outcome is
        // accepted because the result of the match is not fixed.
        var history = Start.Run("FBLogin.PlayButtonClicked; Menu.ShowProfile", prefs, server: Start.NoServer);
        Assert.Contains(history, l => l == "Text VictoryOrDefeat_txt0: Defeat" || l == "Text VictoryOrDefeat_txt0: Victory");
    }

    [Fact]
    public void ASingleHandIsLedByThePlayerAndScored()
    {
        using var table = new Table(1);
        // The value under the SinglePlay key is the click `PopInfo.SinglePlayYes`; its echo marks
        // where the hand checked below begins.
        table.Answers["SinglePlay"] = "PopInfo.SinglePlayYes";
        table.Play = "SinglePlayer.SinglePlayersPlay";
        table.Click("FBLogin.PlayButtonClicked; _gameselectController.StartButton");

        Assert.True(table.PlayUntil(l => l.StartsWith("Text SingleHandVer_txt: ")));

        // This keeps the lines from the last echo of the yes click onward. If there were no echo,
        // LastIndexOf gives -1, and Skip(-1) keeps every line.
        var hand = table.Lines.Skip(table.Lines.LastIndexOf("> PopInfo.SinglePlayYes")).ToList();
        Assert.Contains("Animator _tableController.CardOnTable0: True", hand);
        Assert.DoesNotContain("Animator _tableController.CardOnTable2: True", hand);
        Assert.Contains(hand, l => l.StartsWith("Image OurPoint_img: ExtraCardsAll["));
        Assert.Contains("Animator _popinfoController.SingleResult: True", hand);
        Assert.DoesNotContain(table.Lines, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void LeavingAMatchForHomeResetsItAndANewMatchStartsClean()
    {
        // A single process starts a match, picks a trump, leaves through the home confirmation and
        // starts again, all without a server.
        var lines = Start.Run("FBLogin.PlayButtonClicked; _gameselectController.StartButton; wait 6; PopInfo.Trump16; PopInfo.TrumpGo; wait 10; " +
            "ExitToHome.HomeClicked; ExitToHome.ExitToHomeSingleYes; _gameselectController.StartButton; wait 6", server: Start.NoServer);

        Assert.Contains("Animator ExitToHome.ExitToHomeSingle: True", lines.After("ExitToHome.HomeClicked"));
        Assert.Equal("Scene 1 loaded", lines.After("ExitToHome.ExitToHomeSingleYes").First(l => l.StartsWith("Scene")));
        // `wait 6` is echoed twice and After uses the last echo, so `again` holds only the lines
        // of the second match.
        var again = lines.After("wait 6");
        Assert.Contains("Animator _popinfoController.Shuffling: True", again);
        // Exactly four base-card images must be set from the deck after the restart.
        Assert.Equal(4, again.Count(l => l.StartsWith("Image BaseCard") && l.Contains(": CardDeckAll[")));
        Assert.Contains("Text OuerPoint_ver: 0", again);
        Assert.DoesNotContain(lines, l => l.StartsWith("Exception"));
    }
}
