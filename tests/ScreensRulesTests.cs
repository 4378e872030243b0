/*
 * Tests the customisation, achievement and ranking screens inside the test process. Each row loads
 * a scene with Scene.Load, writes the player's achievements, coins or trophies, and calls one
 * screen method. Some methods are called by name through reflection, so one test covers several of
 * them. The result is read from UI components found with GameObject.Find, or from the printed
 * animator lines.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules the screens around the match rest on: the customisation gates, the achievements' prices, the divisions.
public class ScreensRulesTests
{
    [Theory]
    [InlineData("ChangeTable", 0, 2, false)]
    [InlineData("ChangeTable", 0, 3, true)]
    [InlineData("ChangeTable", 3, 14, false)]
    [InlineData("ChangeCard", 0, 0, false)]
    [InlineData("ChangeCard", 0, 1, true)]
    [InlineData("ChangeCard", 2, 9, true)]
    [InlineData("ChangeExtra", 0, 1, false)]
    [InlineData("ChangeExtra", 1, 6, true)]
    [InlineData("ChangeExtra", 4, 16, false)]   // the last choice has no next
    public void EachKindOfCustomisationIsUnlockedByAchievements(string kind, int choice, int achievements, bool nextAllowed)
    {
        Scene.Load(3);
        Scene.Get<_playerInfo>().SetPlayerAchievement(achievements.ToString());
        // All three choice indices get the same value, so whichever method is invoked reads the
        // row's choice.
        Interface.tableNumber = Interface.cardDeckNumber = Interface.extraCardNumber = choice;

        // GetMethod takes the row's name, so this calls ChangeTable, ChangeCard or ChangeExtra on
        // the scene's Interface.
        typeof(Interface).GetMethod(kind).Invoke(Scene.Get<Interface>(), null);

        Assert.Equal(nextAllowed, GameObject.Find("Next_btn").GetComponent<Button>().interactable);
        // The current choice must also be saved, unchanged, under the prefs key for its kind.
        Assert.Equal(choice, PlayerPrefs.GetInt(kind == "ChangeTable" ? "TableNumber" : kind == "ChangeCard" ? "CardDeckNumber" : "ExtraCardNumber"));
    }

    [Theory]
    [InlineData(0, 1, 350, "50", "1", "Congratulation")]      // 300 coins
    [InlineData(3, 4, 2000, "1000", "4", "Congratulation")]   // 1500 coins, 500 back as a reward
    [InlineData(4, 5, 2000, "0", "5", "Congratulation")]      // 2000 coins, the price it shows
    [InlineData(0, 2, 1000, "1000", "0", "PreviousOne")]      // out of order
    [InlineData(0, 1, 299, "299", "0", "GetCoin")]            // too few coins
    public void AnAchievementIsUnlockedInOrderForItsPrice(int achieved, int achievement, int coins, string coinsAfter, string achievedAfter, string shown)
    {
        Scene.Load(4);
        var playerInfo = Scene.Get<_playerInfo>();
        playerInfo.SetPlayerAchievement(achieved.ToString());
        playerInfo.SetPlayerCoin(coins.ToString());
        var achievements = Scene.Get<Achievements>();

        // Selecting by name, Achievement1 to Achievement5, and then unlocking stands for two
        // clicks. In row two, 2000 − 1500 + 500 leaves 1000 coins and 4 achieved.
        typeof(Achievements).GetMethod("Achievement" + achievement).Invoke(achievements, null);
        achievements.UnlockAchievements();

        Assert.Equal(coinsAfter, playerInfo.GetPlayerCoin());
        Assert.Equal(achievedAfter, playerInfo.GetPlayerAchievement());
        Assert.True(Scene.Shown("Animator Achievements." + shown + ": True"));
    }

    [Theory]
    [InlineData(-15, "Unranked", " ", "TrophySprite[0]")]   // a first set lost
    [InlineData(99, "Unranked", " ", "TrophySprite[0]")]
    [InlineData(100, "Bronze", "V", "TrophySprite[0]")]
    [InlineData(599, "Bronze", "I", "TrophySprite[0]")]
    [InlineData(600, "Silver", "V", "TrophySprite[1]")]
    [InlineData(1099, "Silver", "I", "TrophySprite[1]")]
    [InlineData(1100, "Gold", "V", "TrophySprite[2]")]
    [InlineData(2099, "Platinum", "I", "TrophySprite[3]")]
    [InlineData(2100, "Diamond", "V", "TrophySprite[4]")]
    public void TheRankingShowsTheDivisionOfTheTrophies(int trophies, string division, string position, string sprite)
    {
        Scene.Load(4);
        Scene.Get<_playerInfo>().SetPlayerTrophy(trophies.ToString());

        Scene.Get<Ranking>().ArangeRanked();

        Assert.Equal(division, GameObject.Find("Devision_txt").GetComponent<Text>().text);
        Assert.Equal(position, GameObject.Find("Position_txt").GetComponent<Text>().text);
        // The sprite is compared by name, for example TrophySprite[2] for Gold.
        Assert.Equal(sprite, GameObject.Find("RankC_img").GetComponent<Image>().sprite.name);
    }
}
