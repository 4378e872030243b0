/*
 * Holds the signed-in player's profile for every scene: the instance methods read and write static
 * fields, so any _playerInfo copy sees the same values, while defaultImage and TrophySprite belong
 * to each instance. Only the API key is kept in PlayerPrefs, so it outlives the program. Plain
 * setters change only the local copy; the SetNew setters also send the value to the server through
 * SendToServer, which reads the saved key, so that key must be stored first.
 */
using UnityEngine;
using _Connector;

public class _playerInfo : MonoBehaviour
{
    // Address of the game's web server: a setting, pointed at the server by the start
    public static string masterLink = "http://127.0.0.1:8029/game29/api";

    public Sprite defaultImage;
    /// <summary>
    /// Must keep five entries, because GetTrophySprite indexes it from 0 to 4.
    /// </summary>
    public Sprite[] TrophySprite = new Sprite[5];

    // The signed-in player's data lasts across scene loads
    private static string playerName = "";
    private static Sprite playerImage;
    private static string playerCoin = "0";
    private static string playerAchievement = "0";
    private static string playerTrophy = "0";
    private static string playerBonusFlag = "0";
    private static string playerShareFlag = "0";
    private static string playerMessageFlag = "0";
    private static string playerMessage = "";
    private static string player1Name, player2Name, player3Name;
    private static string player1Trophy = "0", player2Trophy = "0", player3Trophy = "0";
    private static string groupId;

    public string GetMasterLink()
    {
        return masterLink;
    }

    public string GetApiKey()
    {
        // Gives an empty string when no key has been saved.
        return PlayerPrefs.GetString("PlayerAPIKey");
    }

    public void SetApiKey(string apiKey)
    {
        PlayerPrefs.SetString("PlayerAPIKey", apiKey);
    }

    public string GetPlayerName()
    {
        return playerName;
    }

    public void SetPlayerName(string name)
    {
        playerName = name;
    }

    public Sprite GetPlayerImage()
    {
        return playerImage;
    }

    public void SetPlayerImage(Sprite image)
    {
        playerImage = image;
    }

    /// <summary>
    /// Uses this instance's defaultImage, so the shared image then comes from whichever copy made
    /// the call.
    /// </summary>
    public void SetDefaultImage()
    {
        playerImage = defaultImage;
    }

    public string GetPlayerCoin()
    {
        return playerCoin;
    }

    public void SetPlayerCoin(string coin)
    {
        playerCoin = coin;
    }

    public void SetNewPlayerCoin(string coin)
    {
        playerCoin = coin;
        SendToServer("coin", coin);
    }

    public string GetPlayerAchievement()
    {
        return playerAchievement;
    }

    public void SetPlayerAchievement(string achievement)
    {
        playerAchievement = achievement;
    }

    public void SetNewPlayerAchievement(string achievement)
    {
        playerAchievement = achievement;
        SendToServer("achievement", achievement);
    }

    public string GetPlayerTrophy()
    {
        return playerTrophy;
    }

    public void SetPlayerTrophy(string trophy)
    {
        playerTrophy = trophy;
    }

    public void SetNewPlayerTrophy(string trophy)
    {
        playerTrophy = trophy;
        SendToServer("trophy", trophy);
    }

    // A value changed here is kept by the server for the player's key
    private void SendToServer(string field, string value)
    {
        Client client = new Client();
        // For a coin value of 150, this is masterLink, then .php/update/, then the key, then
        // /coin/150.
        client.uri = GetMasterLink() + ".php/update/" + GetApiKey() + "/" + field + "/" + value;
        client.Encode();
        client.Connection();
    }

    public string GetPlayerBonusFlag()
    {
        return playerBonusFlag;
    }

    public void SetPlayerBonusFlag(string flag)
    {
        playerBonusFlag = flag;
    }

    public string GetPlayerShareFlag()
    {
        return playerShareFlag;
    }

    public void SetPlayerShareFlag(string flag)
    {
        playerShareFlag = flag;
    }

    public string GetPlayerMessageFlag()
    {
        return playerMessageFlag;
    }

    public void SetPlayerMessageFlag(string flag)
    {
        playerMessageFlag = flag;
    }

    public string GetPlayerMessage()
    {
        return playerMessage;
    }

    public void SetPlayerMessage(string message)
    {
        playerMessage = message;
    }

    /// <summary>
    /// The names of the three other seats stay null until set, while their trophies start at "0";
    /// each setter replaces all three at once.
    /// </summary>
    public void SetFakePlayerName(string player1, string player2, string player3)
    {
        player1Name = player1;
        player2Name = player2;
        player3Name = player3;
    }

    public void SetFakePlayerTrophy(string trophy1, string trophy2, string trophy3)
    {
        player1Trophy = trophy1;
        player2Trophy = trophy2;
        player3Trophy = trophy3;
    }

    public string GetPlayer1Name()
    {
        return player1Name;
    }

    public string GetPlayer2Name()
    {
        return player2Name;
    }

    public string GetPlayer3Name()
    {
        return player3Name;
    }

    public string GetPlayer1Trophy()
    {
        return player1Trophy;
    }

    public string GetPlayer2Trophy()
    {
        return player2Trophy;
    }

    public string GetPlayer3Trophy()
    {
        return player3Trophy;
    }

    public void SetGroupId(string group)
    {
        groupId = group;
    }

    /// <summary>
    /// Same effect as SetGroupId(null).
    /// </summary>
    public void ReleaseGroup()
    {
        groupId = null;
    }

    // Divisions as Ranking shows them: below 600 the first, then every 500, from 2100 the fifth
    public Sprite GetTrophySprite(int trophies)
    {
        // Trace: 599 gives index 0, and so does any negative count; 600 gives (600 - 100) / 500 =
        // 1; 1099 gives 1; 1100 gives 2; 1600 gives 3; 2099 gives 1999 / 500 = 3; 2100 gives 4.
        if (trophies < 600)
            return TrophySprite[0];
        if (trophies >= 2100)
            return TrophySprite[4];
        return TrophySprite[(trophies - 100) / 500];
    }
}
