// The host's start: loads scene 0 and takes the user's clicks from standard input, one command a line:
//   Class.Method [argument]   a click on that component's public method
//   type NAME TEXT            types TEXT into the input field NAME
//   wait SECONDS              lets that much game time pass
//   quit
// Settings from the environment: GAME29_SERVER (the web server's address), GAME29_SEED, GAME29_PREFS.
using System;
using System.Globalization;
using System.Linq;
using EngineStandIn;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        string server = Environment.GetEnvironmentVariable("GAME29_SERVER");
        if (!string.IsNullOrEmpty(server))
            _playerInfo.masterLink = server;
        // An unset GAME29_PREFS keeps the default prefs path.
        PlayerPrefs.FilePath = Environment.GetEnvironmentVariable("GAME29_PREFS") ?? PlayerPrefs.FilePath;
        // A missing or unreadable GAME29_SEED leaves seed at 0, so such runs all share one seed.
        int.TryParse(Environment.GetEnvironmentVariable("GAME29_SEED"), out int seed);

        Engine.Reset(seed);
        Engine.Scenes = Scenes.Level;
        Engine.LoadLevel(0);
        Engine.Frame();

        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            if (Console.IsInputRedirected)
                Engine.Print("> " + line);
            Engine.Guard(() => Execute(line.Trim()));
        }
    }

    static void Execute(string line)
    {
        // At most three pieces, so the TEXT of "type NAME TEXT" keeps its spaces: "type emailField
        // a b" gives type, emailField and "a b".
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        // A "wait" with no number or extra words falls through to Click, which has no dot to split
        // on and so prints "Nothing to click".
        if (words[0] == "wait" && words.Length == 2)
        {
            Engine.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
            return;
        }
        if (words[0] == "type" && words.Length >= 2)
            GameObject.Find(words[1]).GetComponent<InputField>().text = words.Length == 3 ? words[2] : "";
        else if (!Click(words[0], line.Substring(words[0].Length).Trim()))
            return;
        Engine.Frame();
    }

    static bool Click(string target, string argument)
    {
        string[] parts = target.Split('.');
        var behaviour = parts.Length == 2 ? Engine.FindBehaviour(parts[0]) : null;
        // The argument decides the overload: with one, only a one-parameter method matches;
        // without, only a parameterless one.
        var method = behaviour?.GetType().GetMethods().FirstOrDefault(m => m.Name == parts[1] &&
            m.GetParameters().Length == (argument.Length == 0 ? 0 : 1));
        if (method == null)
        {
            Engine.Print("Nothing to click: " + target + (behaviour == null ? " (no such component in this scene)" : ""));
            return false;
        }
        // Invariant culture makes "1.5" convert the same on every machine's locale.
        object[] arguments = argument.Length == 0 ? null
            : new[] { Convert.ChangeType(argument, method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
        Engine.Guard(() => method.Invoke(behaviour, arguments));
        return true;
    }
}
