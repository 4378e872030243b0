using System.Linq;
using EngineStandIn;
using UnityEngine;
using Xunit;

// The rules the single-player match rests on, run on scene 2 of the start's table.
public class MatchRulesTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts on a freshly loaded scene 2
    /// with its own prefs file.
    /// </summary>
    public MatchRulesTests()
    {
        Scene.Load(2);
    }

    /// <summary>
    /// Card n belongs to suit (n - 1) / 8. Within a suit the rows' comments use the first six as J,
    /// 9, A, 10, K, Q, and the eighth as the 7. So 1 is the J of suit 0, 9 the J of suit 1, and 28
    /// the 10 of suit 3.
    /// </summary>
    [Theory]
    [InlineData(new[] { 1, 2, 3, 4 }, 23, 0)]      // four of a suit with its J
    [InlineData(new[] { 1, 2, 9, 10 }, 18, 0)]     // two pairs, J and 9 in each
    [InlineData(new[] { 1, 10, 19, 28 }, 0, 3)]    // no two of a suit: the highest card's suit
    [InlineData(new[] { 2, 6, 7, 8 }, 18, 0)]      // four of a suit with its 9: the table's last row
    [InlineData(new[] { 5, 6, 7, 8 }, 20, 0)]      // four of a suit with neither J nor 9: the table's last row
    [InlineData(new[] { 1, 2, 3, 28 }, 19, 0)]     // three of a suit led by its J
    [InlineData(new[] { 2, 3, 4, 28 }, 18, 0)]     // three of a suit led by its 9
    [InlineData(new[] { 5, 9, 10, 11 }, 19, 1)]    // three of the higher suit led by its J
    [InlineData(new[] { 5, 10, 11, 12 }, 18, 1)]   // three of the higher suit led by its 9
    [InlineData(new[] { 1, 2, 17, 28 }, 18, 0)]    // one pair: its suit
    public void TheBidOfAHandAndItsTrump(int[] hand, int maxBid, int trump)
    {
        var bidManager = Scene.Get<BidManager>();
        for (int i = 0; i < 4; i++)
            PlayersCardDeck.playerCard[0, i] = hand[i];

        // getDeck loads one seat's hand and getBidRange works on it, so the two run in this order.
        bidManager.getDeck(0);
        bidManager.getBidRange();

        Assert.Equal(maxBid, bidManager.maxBid);
        Assert.Equal(trump, bidManager.trump);
    }

    [Fact]
    public void AHandIsBidOnItsOwnCardsAfterAnother()
    {
        var bidManager = Scene.Get<BidManager>();
        // Seat 1 holds 5, 9, 19 and 28, one card in each suit, so nothing of seat 0's four of a
        // suit may carry into its range.
        Scene.Hands((0, 1), (0, 2), (0, 3), (0, 4), (1, 5), (1, 9), (1, 19), (1, 28), (2, 18), (2, 20), (2, 21), (2, 22), (3, 26), (3, 27), (3, 29), (3, 30));

        bidManager.getDeck(0);
        bidManager.getBidRange();
        bidManager.getDeck(1);
        bidManager.getBidRange();
        bidManager.Double();

        Assert.Equal(0, bidManager.maxBid);   // four of a suit before, no two of a suit now
        Assert.Equal(3, bidManager.trump);
        Assert.Equal(24, PlayersCardDeck.playerDouble[1, 1]);   // one J of its own
        Assert.Equal(28, PlayersCardDeck.playerDouble[2, 1]);   // none
    }

    [Fact]
    public void TheAllyWinningTheBidSetsTheAllysTrump()
    {
        var singlePlayer = Scene.Get<SinglePlayer>();
        singlePlayer.Shuffle();
        // The trump starts at 0, so the expected 3 can only come from the bid row of seat 2, the
        // call owner.
        BidManager.ownerTrumpCard = 0;
        PlayersCardDeck.playerBid[2, 1] = 3;
        singlePlayer.callOwner = 2;
        singlePlayer.currentCall = 20;

        singlePlayer.EndCallSystem();

        Assert.Equal(3, BidManager.ownerTrumpCard);
        Assert.Equal(20, BidManager.ownerCall);
    }

    [Theory]
    [InlineData(false, 1, 3, 0, 8)]   // the J of the suit led wins; an off-suit card does not
    [InlineData(true, 1, 0, 8, 0)]    // once shown, the trump wins
    [InlineData(true, 0, 3, 0, 8)]    // the trump led is followed
    public void ATricksWinnerAndPoints(bool trumpShown, int trump, int winner, int ourPoints, int theirPoints)
    {
        var playManager = Scene.Get<PlayManager>();
        BidManager.ownerTrumpCard = trump;
        PlayManager.isTrumpShown = trumpShown;
        // These counters are static and add up across tricks, so they start at zero here. The four
        // cards of this trick are worth 8 together.
        PlayManager.totalPointPos = PlayManager.totalPointNeg = PlayManager.tempDeckIndexer = 0;
        Scene.Trick((1, 3), (2, 4), (3, 1), (0, 9));  // A, 10 and J of the first suit, then the J of the second

        Assert.Equal(winner, playManager.pointDistributor());
        Assert.Equal(ourPoints, PlayManager.totalPointPos);
        Assert.Equal(theirPoints, PlayManager.totalPointNeg);
    }

    [Fact]
    public void APlayerWithNeitherTheSuitLedNorATrumpThrowsItsWeakestCard()
    {
        var playManager = Scene.Get<PlayManager>();
        BidManager.ownerTrumpCard = 1;
        // Seat 1 holds the whole third suit, 17 to 24, so it has neither suit 0 nor trump. Its 7
        // is card 24, in slot 7.
        Scene.Trick((2, 5), (3, 3), (0, 12));  // K and A of the first suit, then a trump
        Scene.Hands((1, 17), (1, 18), (1, 19), (1, 20), (1, 21), (1, 22), (1, 23), (1, 24));

        Assert.Equal(7, playManager.forthPlaySequence(1));   // the last to play: its 7
        Assert.Equal(7, playManager.thirdPlaySequence(1));   // the third, after the A beat its ally's K
    }

    [Fact]
    public void ALeaderWithoutAJLeadsTheHighestCardLeftOfASuit()
    {
        var playManager = Scene.Get<PlayManager>();
        // The record of played cards is emptied before the two plays are written into it.
        playManager.reSetTempDeck();
        PlayManager.tempDeck[0] = 1;   // the J and 9 of the first suit are played
        PlayManager.tempDeck[1] = 2;
        // Slots 2 to 7 keep the empty marker 33, which must never be picked as the lead.
        Scene.Hands((0, 3), (0, 13));

        Assert.Equal(0, playManager.basicFirst(0));   // its A, and not an empty slot
    }

    /// <summary>
    /// In the third row the trump played is card 12, the 10 of suit 1. The A, card 11 in slot 1, is
    /// the weakest trump above it.
    /// </summary>
    [Theory]
    [InlineData(1, new[] { 1, 1 }, new[] { 10, 12, 17 }, 0)]                   // second, after a J: the 9 of its two trumps
    [InlineData(2, new[] { 1, 25 }, new[] { 16, 18, 20, 21 }, 3)]             // second, its first card no trump: its weakest trump
    [InlineData(1, new[] { 2, 5, 3, 12 }, new[] { 9, 11, 14, 17, 18 }, 1)]    // third, over a trump: the weakest trump that beats it
    [InlineData(3, new[] { 1, 5, 2, 3, 3, 28 }, new[] { 9, 10, 26 }, 2)]      // fourth, its one trump over the trump played
    public void APlayerWithNoCardOfTheSuitLedTrumps(int trump, int[] trick, int[] hand, int slot)
    {
        var playManager = Scene.Get<PlayManager>();
        BidManager.ownerTrumpCard = trump;
        playManager.reSetTempDeck();
        // The flat array is read as (seat, card) pairs. Its length picks the play: 2 for second, 4
        // for third, 6 for fourth.
        Scene.Trick(Enumerable.Range(0, trick.Length / 2).Select(i => (trick[2 * i], trick[2 * i + 1])).ToArray());
        Scene.Hands(hand.Select(card => (0, card)).ToArray());

        int played = trick.Length == 2 ? playManager.secondPlaySequence(0) : trick.Length == 4 ? playManager.thirdPlaySequence(0) : playManager.forthPlaySequence(0);

        Assert.Equal(slot, played);
    }

    [Fact]
    public void TheBidderLeadsByItsTrumpAndTheNextLeaderByItsOwnHand()
    {
        var playFirstCard = Scene.Get<PlayFirstCard>();
        // Seat 1 bid with suit 0 as trump and holds 1, 5 and 6 of it; the Q in slot 2 is its
        // lowest. Seat 3's J is card 25, in slot 2.
        BidManager.callOwner = 1;
        PlayersCardDeck.playerBid[1, 1] = 0;   // the first suit
        Scene.Hands((1, 1), (1, 5), (1, 6), (1, 18), (1, 26), (3, 2), (3, 3), (3, 25));

        Assert.Equal(2, playFirstCard.playFirstCard(1));   // J, K and Q of trump and no other J: its lowest trump
        Assert.Equal(2, playFirstCard.playFirstCard(3));   // not the bidder: its J
    }

    [Fact]
    public void TheSeventhCardComesBackForTheLastTrick()
    {
        var singlePlayer = Scene.Get<SinglePlayer>();
        Scene.Hands((0, 1));                 // the J of the first suit, to win the seventh trick
        Scene.Trick((1, 6), (2, 7), (3, 8));
        PlayersCardDeck.seventhCard = 9;     // set aside as the trump
        BidManager.ownerTrumpCard = 1;
        PlayManager.isTrumpShown = SinglePlayer.trumpShown = false;
        // Seat 0 plays its only card from slot 0, so the returned card 9 is expected in that
        // emptied slot. seventhCard reads 0 once nothing is set aside.
        SinglePlayer.sequence = 3;
        SinglePlayer.endSequence = 6;

        singlePlayer.PlayersPlay(3);
        // The return happens on a delay, so the check waits first.
        Engine.Wait(2);

        Assert.Equal(0, PlayersCardDeck.seventhCard);
        Assert.Equal(9, PlayersCardDeck.playerCard[0, 0]);
        Assert.True(PlayManager.isTrumpShown);
    }

    [Fact]
    public void FourJsInOneHandAfterTheSeventhCardOpenTheFourJPanelAndNoSingleHand()
    {
        // Seat 1 holds the J of every suit, cards 1, 9, 17 and 25. Seat 0 has seven cards, and its
        // eighth, 18, is the seventh card.
        Scene.Hands((0, 10), (0, 11), (0, 12), (0, 13), (0, 14), (0, 15), (0, 16), (1, 1), (1, 9), (1, 17), (1, 2), (1, 3), (1, 4), (1, 5), (1, 25));
        PlayersCardDeck.seventhCard = 18;

        Scene.Get<SinglePlayer>().SeventhCardDone();

        Assert.True(Scene.Shown("Animator _popinfoController.FourJ: True"));
        Assert.False(Scene.Shown("Animator _popinfoController.SinglePlay: True"));
    }

    [Fact]
    public void TheTrumpShownRightAfterTheTableIsClearedStaysShownForItsTime()
    {
        var table = Scene.Get<_tableController>();

        // ShowTrump is asked for 0.3 s into the clearing and must still be on 0.4 s later, so the
        // clear's remaining steps may not switch it off.
        table.AllTabelAnimatonOff();
        Engine.Wait(0.3f);
        table.ShowTrumpAnimationOn();
        Engine.Wait(0.4f);

        Assert.True(table.GetComponent<Animator>().GetBool("ShowTrump"));
    }

    [Fact]
    public void ANewDealStartsWithNoSeventhCardSetAside()
    {
        var singlePlayer = Scene.Get<SinglePlayer>();
        PlayersCardDeck.seventhCard = 9;     // set aside in a deal that ended before the trump was shown
        SinglePlayer.firstShuffle = true;

        // The old card 9 must not come back. Of seat 0's eight slots, only the seven dealt hold a
        // card below the empty marker 33.
        singlePlayer.Shuffle();
        Scene.Hands((0, 1), (0, 2), (0, 3), (0, 4), (0, 5), (0, 6), (0, 7));
        singlePlayer.SeeTrump();

        Assert.Equal(7, Enumerable.Range(0, 8).Count(i => PlayersCardDeck.playerCard[0, i] < 33));
    }

    [Theory]
    [InlineData(2, 20, 16)]   // the bidder's side holds K and Q of trump: the bid falls by 4
    [InlineData(1, 20, 24)]   // the other side holds them: it rises by 4
    [InlineData(2, 18, 16)]   // never below 16
    public void AMarriageMovesTheBid(int trump, int bid, int moved)
    {
        // Seat s holds cards 8s + 1 to 8s + 8. The trump's K and Q are therefore with the seat of
        // the same number: seat 2 is the bidder's ally, seat 1 an opponent.
        for (int seat = 0; seat < 4; seat++)
            for (int i = 0; i < 8; i++)
                PlayersCardDeck.playerCard[seat, i] = seat * 8 + i + 1;  // each seat holds a whole suit

        TheRightShowsTheTrump(trump, bid);

        Assert.Equal(moved, BidManager.ownerCall);
        Assert.True(Scene.Shown("Animator _popinfoController.Marriage: True"));
    }

    [Fact]
    public void ATrumpKingBesideTheNextSuitsQueenIsNoMarriage()
    {
        Scene.Hands((2, 5), (2, 14), (2, 20));   // K of the trump suit, Q of the next

        TheRightShowsTheTrump(0, 20);

        Assert.Equal(20, BidManager.ownerCall);
    }

    // We bid; the player on our right, first to play, shows the trump.
    static void TheRightShowsTheTrump(int trump, int bid)
    {
        var singlePlayer = Scene.Get<SinglePlayer>();
        // No card is set aside, and the trump is flagged as shown in PlayManager but not yet in
        // SinglePlayer. That is the state in which SequenceManager checks a just-shown trump.
        PlayersCardDeck.seventhCard = 0;
        BidManager.callOwner = singlePlayer.callOwner = 0;
        BidManager.ownerCall = bid;
        BidManager.ownerTrumpCard = trump;
        PlayManager.isTrumpShown = true;
        SinglePlayer.trumpShown = false;
        SinglePlayer.turnOfPlayer = 1;
        SinglePlayer.sequence = 0;

        singlePlayer.SequenceManager();
    }

    /// <summary>
    /// A made bid moves the bidding side's point by 1, by 2 doubled and by 4 redoubled. A lost bid
    /// takes 1 from the bidding side, and that point can fall below 0.
    /// </summary>
    [Theory]
    [InlineData(0, 16, 20, 0, false, false, 0, 1, 0)]    // our bid made
    [InlineData(0, 20, 18, 10, false, false, 0, -1, 0)]  // our bid lost
    [InlineData(2, 18, 18, 10, true, false, 0, 2, 0)]    // the ally's bid made, doubled
    [InlineData(1, 18, 10, 18, false, true, 0, 0, 4)]    // theirs made, redoubled
    [InlineData(3, 20, 12, 16, false, false, 2, 0, 1)]   // theirs lost: their point falls
    public void ARoundIsScored(int owner, int bid, int ours, int theirs, bool doubled, bool redoubled, int theirBefore, int ourAfter, int theirAfter)
    {
        var singlePlayer = Scene.Get<SinglePlayer>();
        // Only TheirPoint is seeded; OurPoint starts at 0 from the fresh prefs file.
        PlayerPrefs.SetInt("TheirPoint", theirBefore);
        BidManager.callOwner = owner;
        BidManager.ownerCall = bid;
        BidManager.setDouble = doubled;
        BidManager.setRedouble = redoubled;
        PlayManager.isTrumpShown = true;
        PlayManager.totalPointPos = ours;
        PlayManager.totalPointNeg = theirs;

        singlePlayer.EndSet();

        Assert.Equal(ourAfter, PlayerPrefs.GetInt("OurPoint"));
        Assert.Equal(theirAfter, PlayerPrefs.GetInt("TheirPoint"));
        Assert.True(Scene.Shown("Animator _popinfoController.RoundResult: True"));
    }

    [Fact]
    public void ASetEndsAtSixAndIsWrittenToTheHistory()
    {
        // 5 plus the one point of this made bid reaches 6 and ends the set. Its result becomes the
        // first history entry.
        PlayerPrefs.SetInt("OurPoint", 5);
        BidManager.callOwner = 0;
        BidManager.ownerCall = 16;
        BidManager.setDouble = BidManager.setRedouble = false;
        PlayManager.isTrumpShown = true;
        PlayManager.totalPointPos = 28;

        Scene.Get<SinglePlayer>().EndSet();

        Assert.True(Scene.Shown("Text WinOrLose_txt: You Win!"));
        Assert.Equal("Victory", PlayerPrefs.GetString("WinLose1"));
        Assert.Equal(1, PlayerPrefs.GetInt("GameCount"));
    }

    [Fact]
    public void ARoundWhoseTrumpWasNeverShownIsNotScored()
    {
        // Nothing about the bid is set, because an unshown trump leaves the round unscored and the
        // point at 0.
        PlayManager.isTrumpShown = false;

        Scene.Get<SinglePlayer>().EndSet();

        Assert.True(Scene.Shown("Animator _popinfoController.TrumpNotSeen: True"));
        Assert.Equal(0, PlayerPrefs.GetInt("OurPoint"));
    }

    [Fact]
    public void ASingleHandLostAtTheLastTrickIsLost()
    {
        var singlePlayer = Scene.Get<SinglePlayer>();
        Scene.Hands((0, 8), (1, 1), (3, 17));  // the 7 of the first suit, its J, a card of the third
        // endSequence 7 makes this the last trick. Seat 0 leads its 7 and seat 1's J takes it, so
        // the single hand fails and costs 3 points.
        SinglePlayer.endSequence = 7;
        SinglePlayer.sequence = 0;
        SinglePlayer.turnOfPlayer = 0;
        SinglePlayer.singleWin = SinglePlayer.singlePlayEnd = false;
        PlayerPrefs.SetInt("OurPoint", 0);

        singlePlayer.SinglePlayersPlay(3);
        Engine.Wait(10);

        Assert.True(Scene.Shown("Text SingleHandVer_txt: You Lose"));
        Assert.Equal(-3, PlayerPrefs.GetInt("OurPoint"));
    }
}
