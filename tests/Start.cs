// Runs the start (play) as a user would: commands on its standard input, what it prints read back.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

public static class Start
{
    public static List<string> Run(string commands, string server = "http://127.0.0.1:9/none", string prefs = null, int seed = 1)
    {
        var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Play.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        info.Environment["GAME29_SERVER"] = server;
        info.Environment["GAME29_PREFS"] = prefs ?? NewPrefs();
        info.Environment["GAME29_SEED"] = seed.ToString();
        using var process = Process.Start(info);
        process.StandardInput.Write(commands.Replace("; ", "\n") + "\nquit\n");
        process.StandardInput.Close();
        var lines = process.StandardOutput.ReadToEnd().Split('\n').Select(l => l.TrimEnd('\r')).ToList();
        process.WaitForExit();
        return lines;
    }

    public static string NewPrefs() => Path.Combine(Path.GetTempPath(), "game29-" + Guid.NewGuid() + ".json");

    // The lines printed after the last line that starts with the given command echo.
    public static List<string> After(this List<string> lines, string command) =>
        lines.Skip(lines.FindLastIndex(l => l == "> " + command) + 1).ToList();
}
