// Loads one scene of the start's table in this process, for the tests of the rules the jobs rest on.
using System.IO;
using System.Linq;
using EngineStandIn;
using UnityEngine;

public static class Scene
{
    public static void Load(int level)
    {
        PlayerPrefs.FilePath = Start.NewPrefs();
        PlayerPrefs.Reload();
        Engine.Reset(1);
        Engine.Output = TextWriter.Null;
        Engine.Scenes = Scenes.Level;
        _masterScript.currentLevel = 0;
        Engine.LoadLevel(level);
    }

    public static T Get<T>() => Engine.Behaviours.OfType<T>().Last();

    public static bool Shown(string line) => Engine.Lines.Contains(line);
}
