// Loads one scene of the start's table in this process, for the tests of the rules the jobs rest on.
using System.IO;
using System.Linq;
using EngineStandIn;
using UnityEngine;

public static class Scene
{
    public static void Load(int level)
    {
        // Each load gets a new prefs file and reloads it, so no test sees points or coins another
        // test wrote.
        PlayerPrefs.FilePath = Start.NewPrefs();
        PlayerPrefs.Reload();
        Engine.Reset(1);
        Engine.Output = TextWriter.Null;
        Engine.Scenes = Scenes.Level;
        _masterScript.currentLevel = 0;
        // The scene is given no server.
        _playerInfo.masterLink = Start.NoServer;
        Engine.LoadLevel(level);
    }

    /// <summary>
    /// When the scene holds several behaviours of a type, the most recent one is returned.
    /// </summary>
    public static T Get<T>() => Engine.Behaviours.OfType<T>().Last();

    public static bool Shown(string line) => Engine.Lines.Contains(line);

    // Every hand emptied, then given these cards, as (seat, card).
    public static void Hands(params (int seat, int card)[] cards)
    {
        // 33 marks an empty slot. Each card goes into its seat's first empty slot, and a ninth
        // card for one seat makes First throw.
        for (int seat = 0; seat < 4; seat++)
            for (int i = 0; i < 8; i++)
                PlayersCardDeck.playerCard[seat, i] = 33;
        foreach (var (seat, card) in cards)
            PlayersCardDeck.playerCard[seat, Enumerable.Range(0, 8).First(i => PlayersCardDeck.playerCard[seat, i] == 33)] = card;
    }

    // The cards on the table so far, as (seat, card) in the order played.
    public static void Trick(params (int seat, int card)[] played)
    {
        // Rows past the cards given keep whatever they held before.
        for (int i = 0; i < played.Length; i++)
        {
            PlayManager.playTable[i, 0] = played[i].seat;
            PlayManager.playTable[i, 1] = played[i].card;
        }
    }
}
