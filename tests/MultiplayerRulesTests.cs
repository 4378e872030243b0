/*
 * Tests the multiplayer match logic inside the test process. xUnit builds a new instance for each
 * test, and the constructor loads scene 2 through Scene.Load, which points to fresh prefs and
 * resets the engine. The constructor then sets the play type and looks up the player-info and
 * Multiplayer behaviours. Each test writes the static fields of BidManager, PlayManager,
 * PlayersCardDeck and Multiplayer that its branch reads. It then calls one method and, where a
 * timer is involved, advances engine time with Engine.Wait. Finally it reads the printed lines
 * through Scene.Shown or Engine.Lines. These fields are static and Scene.Load does not clear them,
 * so a test sets every field its branch depends on.
 */
using System.Linq;
using EngineStandIn;
using UnityEngine;
using Xunit;

// The branches the multiplayer match rests on, run on scene 2 of the start's table.
public class MultiplayerRulesTests
{
    readonly _playerInfo playerInfo;
    readonly Multiplayer multiplayer;

    public MultiplayerRulesTests()
    {
        Scene.Load(2);
        // playType is static, so it is set on the class and not on a looked-up instance.
        _ingameController.playType = "Multiplayer";
        playerInfo = Scene.Get<_playerInfo>();
        multiplayer = Scene.Get<Multiplayer>();
    }

    [Theory]
    [InlineData("250", "150")]
    [InlineData("60", "0")]
    public void LeavingCostsAHundredCoinsAndNeverGoesBelowNothing(string coins, string left)
    {
        // Coins are stored as strings. 250 leaves 150, while 60 minus 100 would be -40, which the
        // second row expects to be held at 0.
        playerInfo.SetPlayerCoin(coins);

        Scene.Get<ExitToHome>().ExitToHomeMultiYes();

        Assert.Equal(left, playerInfo.GetPlayerCoin());
    }

    /// <summary>
    /// In each row, ourBefore and theirBefore are the running set score written to prefs, and ours
    /// and theirs are this hand's point totals. With the 2 achievements set below, row one expects
    /// 300 + 3 × 2 = 306 coins and row two expects 200 + 2 × 2 = 204.
    /// </summary>
    [Theory]
    [InlineData(0, 5, 0, 20, 0, "You Win!", 306, 25)]     // we reach +6: 300 coins and 3 an achievement
    [InlineData(1, 0, -5, 0, 10, "You Win!", 204, 20)]    // they fall to -6: 200 coins and 2 an achievement
    [InlineData(0, -5, 0, 10, 18, "You Lose!", 0, -15)]   // we fall to -6
    [InlineData(1, 0, 5, 10, 18, "You Lose!", 0, -20)]    // they reach +6
    public void TheEndOfASetPaysCoinsAndTrophies(int owner, int ourBefore, int theirBefore, int ours, int theirs, string result, int coins, int trophies)
    {
        // The fixed balances make each row's expected figures offsets from 200 coins and 100
        // trophies.
        playerInfo.SetPlayerCoin("200");
        playerInfo.SetPlayerTrophy("100");
        playerInfo.SetPlayerAchievement("2");
        PlayerPrefs.SetInt("OurPoint", ourBefore);
        PlayerPrefs.SetInt("TheirPoint", theirBefore);
        BidManager.callOwner = owner;
        // A call of 16 with no double or redouble keeps the stake the same in every row.
        BidManager.ownerCall = 16;
        BidManager.setDouble = BidManager.setRedouble = false;
        PlayManager.isTrumpShown = true;
        PlayManager.totalPointPos = ours;
        PlayManager.totalPointNeg = theirs;

        multiplayer.EndSet();

        Assert.True(Scene.Shown("Text WinOrLose_txt: " + result));
        Assert.Equal((200 + coins).ToString(), playerInfo.GetPlayerCoin());
        Assert.Equal((100 + trophies).ToString(), playerInfo.GetPlayerTrophy());
        // The result is also saved in prefs under WinLose1, as Victory or Defeat.
        Assert.Equal(result == "You Win!" ? "Victory" : "Defeat", PlayerPrefs.GetString("WinLose1"));
    }

    [Fact]
    public void WhenTheLeftOpponentPassesFirstTheBidTurnTimesOut()
    {
        // Seat 3's first bid entry is 0, which is the pass the test name refers to.
        PlayersCardDeck.playerBid[3, 0] = 0;

        multiplayer.Player3Call();
        // The wait of 41 seconds of engine time runs past the bid turn's timer, after which the
        // player's turn and the closed bid pop-up must be shown.
        Engine.Wait(41);

        Assert.True(Scene.Shown("Animator _playersController.PlayerPlaying: True"));
        Assert.True(Scene.Shown("Animator _popinfoController.SetBid: False"));
    }

    [Fact]
    public void AMarriageFoundWhenAnotherPlayerShowsTheTrumpIsAnnounced()
    {
        // seat * 8 + i + 1 gives seat 0 the cards 1 to 8, seat 1 the cards 9 to 16, and so on up
        // to 32.
        for (int seat = 0; seat < 4; seat++)
            for (int i = 0; i < 8; i++)
                PlayersCardDeck.playerCard[seat, i] = seat * 8 + i + 1;  // each seat holds a whole suit
        PlayersCardDeck.seventhCard = 0;
        BidManager.ownerTrumpCard = 2;
        PlayManager.isTrumpShown = true;
        // The trump is shown in PlayManager but not yet in Multiplayer, and it is seat 1's turn.
        // This is the case of another player revealing the trump.
        Multiplayer.trumpShown = false;
        Multiplayer.turnOfPlayer = 1;
        Multiplayer.sequence = 0;

        multiplayer.SequenceManager();

        Assert.True(Scene.Shown("Animator _popinfoController.Marriage: True"));
    }

    [Fact]
    public void FourJsAreFoundWithTheLastCardDealt()
    {
        // Hands first fills every slot with 33 and then places the listed cards in order. Seat 0
        // gets seven cards. Seat 1 gets eight, among them 1, 9, 17 and 25, which sit at the same
        // offset in each run of eight. Seats 2 and 3 stay all 33.
        Scene.Hands((0, 10), (0, 11), (0, 12), (0, 13), (0, 14), (0, 15), (0, 16), (1, 1), (1, 9), (1, 17), (1, 2), (1, 3), (1, 4), (1, 5), (1, 25));
        PlayersCardDeck.seventhCard = 18;

        multiplayer.SeventhCardDone();

        Assert.True(Scene.Shown("Animator _popinfoController.FourJ: True"));
        // The four-J pop-up must appear without the single-play pop-up.
        Assert.False(Scene.Shown("Animator _popinfoController.SinglePlay: True"));
    }

    [Fact]
    public void AfterThirtyIdleSecondsACardOfTheHandIsPlayed()
    {
        // Only seat 0 holds cards, 5 and 6, so the automatic play can only choose one of them, and
        // InRange accepts either.
        Scene.Hands((0, 5), (0, 6));
        PlayersCardDeck.seventhCard = 0;
        Multiplayer.sequence = 0;

        multiplayer.SeeTrump();
        Engine.Wait(31);

        // Row 0 of playTable is the first card put down: column 0 holds the seat and column 1 the
        // card, the same layout Scene.Trick writes.
        Assert.Equal(0, PlayManager.playTable[0, 0]);
        Assert.InRange(PlayManager.playTable[0, 1], 5, 6);
    }

    [Fact]
    public void APopUpLeftForThirtySecondsIsClosed()
    {
        multiplayer.SeventhCardDone();
        Engine.Wait(31);

        // Only the latest SinglePlay state is compared, so an earlier True line does not fail the
        // test.
        Assert.Equal("Animator _popinfoController.SinglePlay: False", Engine.Lines.Last(l => l.StartsWith("Animator _popinfoController.SinglePlay: ")));
    }

    [Fact]
    public void TheAllyWinningTheBidSetsTheAllysTrump()
    {
        multiplayer.Shuffle();
        BidManager.ownerTrumpCard = 0;
        // The 3 in seat 2's second bid entry is the value that ownerTrumpCard must take when seat
        // 2 holds the call of 20.
        PlayersCardDeck.playerBid[2, 1] = 3;
        multiplayer.callOwner = 2;
        multiplayer.currentCall = 20;

        multiplayer.EndCallSystem();

        Assert.Equal(3, BidManager.ownerTrumpCard);
    }

    [Fact]
    public void TheSeventhCardComesBackForTheLastTrick()
    {
        // Seat 0 holds a single card, seats 1 to 3 have already played, card 9 is still set aside
        // as the seventh card, and the trump is hidden.
        Scene.Hands((0, 1));
        Scene.Trick((1, 6), (2, 7), (3, 8));
        PlayersCardDeck.seventhCard = 9;
        BidManager.ownerTrumpCard = 1;
        PlayManager.isTrumpShown = Multiplayer.trumpShown = false;
        Multiplayer.sequence = 3;
        Multiplayer.endSequence = 6;

        multiplayer.PlayersPlay(3);
        Engine.Wait(2);

        // The seventh card is cleared to 0 and card 9 sits in seat 0's first slot, which shows the
        // card returned to the hand.
        Assert.Equal(0, PlayersCardDeck.seventhCard);
        Assert.Equal(9, PlayersCardDeck.playerCard[0, 0]);
    }

    [Fact]
    public void ASingleHandLostAtTheLastTrickIsLost()
    {
        // Seat 2 gets no cards, so all its slots stay 33.
        Scene.Hands((0, 8), (1, 1), (3, 17));
        Multiplayer.endSequence = 7;
        Multiplayer.sequence = 0;
        Multiplayer.turnOfPlayer = 0;
        // Both single-hand flags are cleared so that the result comes from this call and not from
        // static state left by an earlier test.
        Multiplayer.singleWin = Multiplayer.singlePlayEnd = false;

        multiplayer.SinglePlayersPlay(3);
        Engine.Wait(30);

        Assert.True(Scene.Shown("Text SingleHandVer_txt: You Lose"));
    }
}
