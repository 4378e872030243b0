// Plays a match through the start as a user at the table would: it reads what the start prints,
// answers each pop-up with the given click, and plays the first card it may when its turn comes.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

/// <summary>
/// Drives a game process over its standard input and output, keeps every line it prints, and tracks
/// open pop-ups, dimmed card slots, hand size and whether it is our turn.
/// </summary>
public class Table : IDisposable
{
    /// <summary>
    /// Maps a hand size to the card slot numbers in use. For example, five cards sit in slots 2 to
    /// 6, and a hand of zero uses none.
    /// </summary>
    static readonly Dictionary<int, int[]> Slots = new Dictionary<int, int[]>
    {
        [8] = new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, [7] = new[] { 1, 2, 3, 4, 5, 6, 7 }, [6] = new[] { 2, 3, 4, 5, 6, 7 },
        [5] = new[] { 2, 3, 4, 5, 6 }, [4] = new[] { 3, 4, 5, 6 }, [3] = new[] { 3, 4, 5 }, [2] = new[] { 4, 5 },
        [1] = new[] { 4 }, [0] = new int[0],
    };

    public readonly List<string> Lines = new List<string>();
    /// <summary>
    /// Maps a pop-up name to the commands clicked when it opens, separated by "; ". Tests may
    /// change these entries before playing.
    /// </summary>
    public readonly Dictionary<string, string> Answers = new Dictionary<string, string>
    {
        ["SetBid"] = "PopInfo.Trump17; PopInfo.TrumpGo", ["SetTrump"] = "PopInfo.SetTrumpCard1; PopInfo.SetTrumpOk",
        ["Double"] = "PopInfo.DoubleNo", ["Redouble"] = "PopInfo.RedoubleNo", ["SinglePlay"] = "PopInfo.SinglePlayNo",
        ["AllPass"] = "PopInfo.AllPassOk", ["RoundResult"] = "PopInfo.RoundResultOk", ["TrumpNotSeen"] = "PopInfo.TrumpNotSeenOk",
        ["FourJ"] = "PopInfo.FourJOk", ["NoTrump"] = "PopInfo.NoTrumpOk", ["OppHasNoTrump"] = "PopInfo.OppHasNoTrumpOk",
        ["YouHaveNoTrump"] = "PopInfo.YouHaveNoTrumpCardOk", ["SingleResult"] = "PopInfo.SingleResultOk",
        ["SeventhCard"] = "PopInfo.HideSeventhCard", ["WinOrLose"] = "PopInfo.WinOrLoseOk",
    };
    public string Play = "SinglePlayer.PlayersPlay";

    readonly Process process;
    readonly HashSet<string> open = new HashSet<string>();
    readonly Dictionary<int, bool> dimmed = new Dictionary<int, bool>();
    /// <summary>
    /// marker numbers each command so that Click waits for that command's own reply. hand starts at
    /// eight cards.
    /// </summary>
    int marker, cardsOnTable, hand = 8;
    /// <summary>
    /// waited makes the turn have to hold across two passes of PlayUntil, which is one extra "wait
    /// 1", before a card is played.
    /// </summary>
    bool myTurn, waited;

    public Table(int seed, string prefs = null, string server = null)
    {
        process = Start.Launch(server ?? Start.NoServer, prefs, seed);
        // Blocks until the scene reports that it has loaded, so the lines and state read during
        // startup are recorded before any click.
        Read("Scene 0 loaded");
    }

    public void Click(string commands)
    {
        foreach (var command in commands.Split("; "))
        {
            process.StandardInput.WriteLine(command);
            // The trailing space in the awaited text keeps Marker.1 from matching the reply to
            // Marker.12.
            process.StandardInput.WriteLine("Marker." + ++marker);
            Read("Nothing to click: Marker." + marker + " ");
        }
    }

    // Lets the game run, answering pop-ups and playing cards, until a line that the test waits for.
    public bool PlayUntil(Func<string, bool> wanted, int seconds = 3000)
    {
        int from = Lines.Count;
        for (int second = 0; second < seconds; second++)
        {
            // Only lines printed since this call began count, so earlier matches do not end the
            // wait.
            if (Lines.Skip(from).Any(wanted))
                return true;
            Click("wait 1");
            // An open pop-up takes priority over playing and clears any pending turn.
            var popup = Answers.Keys.FirstOrDefault(open.Contains);
            if (popup != null)
            {
                myTurn = waited = false;
                Click(Answers[popup]);
                myTurn |= Answers[popup] == "PopInfo.SinglePlayYes";
            }
            else if (myTurn && waited)
            {
                myTurn = waited = false;
                // Picks the first slot that is not dimmed, or the first slot if all are dimmed.
                // Slot numbers start at 1 and Play indexes from 0, so with six cards and slot 2
                // dimmed it sends index 2.
                int slot = Slots[hand].Where(s => !dimmed.GetValueOrDefault(s)).DefaultIfEmpty(Slots[hand].FirstOrDefault()).First();
                Click(Play + " " + (slot - 1));
            }
            else
                waited = myTurn;
        }
        return Lines.Skip(from).Any(wanted);
    }

    void Read(string until)
    {
        string line;
        // Stops at end of output or at the awaited line, which is not stored.
        while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith(until))
        {
            // Echoes of marker commands are not game output.
            if (line.StartsWith("> Marker."))
                continue;
            Lines.Add(line);
            var shown = Regex.Match(line, @"^Animator (\w+)\.(\w+): (True|False)$");
            if (shown.Success)
                Show(shown.Groups[1].Value, shown.Groups[2].Value, shown.Groups[3].Value == "True");
            var colour = Regex.Match(line, @"^Image BaseCard(\d)_img colour: (.*)$");
            if (colour.Success)
                dimmed[int.Parse(colour.Groups[1].Value)] = colour.Groups[2].Value != "white";
            if (line == "Button BaseCard1_btn interactable: True")
                myTurn = true;
        }
    }

    void Show(string component, string name, bool on)
    {
        if (component == "_popinfoController")
        {
            if (on) open.Add(name); else open.Remove(name);
        }
        else if (on && component == "_tableController" && name.StartsWith("CardOnTable"))
            myTurn |= ++cardsOnTable < 4 && name == "CardOnTable3";
        else if (on && component == "_tableController" && name.StartsWith("RoundWinner"))
        {
            cardsOnTable = 0;
            // The winner of a round leads the next one, so only RoundWinner0 gives us the turn.
            myTurn = name == "RoundWinner0";
        }
        else if (on && component == "_playersController" && name == "PlayerPlaying")
            myTurn = true;
        else if (on && component == "_playerCardsController" && name.StartsWith("CardsInHand"))
            hand = name[^1] - '0';
    }

    public void Dispose()
    {
        // Closing input first lets the process see the end of its commands before the wait for
        // exit.
        process.StandardInput.Close();
        process.WaitForExit();
        process.Dispose();
    }
}
