// Runs the start (play) as a user would: commands on its standard input, what it prints read back.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Start
{
    static readonly Lazy<string> server = new Lazy<string>(() => NewServer(out _));

    // A server stand-in of its own, on a free port.
    public static string NewServer(out StandInServer standIn)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        standIn = StandInServer.Start(port, Path.Combine(Path.GetTempPath(), "game29-accounts-" + Guid.NewGuid() + ".json"));
        return "http://127.0.0.1:" + port + "/game29/api";
    }

    // The server stand-in, started once on a free port.
    public static string Server => server.Value;

    // An address where no server answers.
    public const string NoServer = "http://127.0.0.1:9/game29/api";

    // The start in a process of its own, with its settings.
    public static Process Launch(string server, string prefs, int seed)
    {
        var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Play.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        info.Environment["GAME29_SERVER"] = server;
        // Without prefs, each start behaves like a first install.
        info.Environment["GAME29_PREFS"] = prefs ?? NewPrefs();
        info.Environment["GAME29_SEED"] = seed.ToString();
        return Process.Start(info);
    }

    public static List<string> Run(string commands, string prefs = null, int seed = 1, string server = null)
    {
        using var process = Launch(server ?? Server, prefs, seed);
        // Each "; " becomes a line of its own, so no command may contain "; ". The added "quit"
        // ends the start.
        process.StandardInput.Write(commands.Replace("; ", "\n") + "\nquit\n");
        process.StandardInput.Close();
        // All output is read before waiting, so a full output pipe cannot block the exit.
        var lines = process.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToList();
        process.WaitForExit();
        return lines;
    }

    public static string NewPrefs() => Path.Combine(Path.GetTempPath(), "game29-" + Guid.NewGuid() + ".json");

    public static string NewEmail() => Guid.NewGuid().ToString("N").Substring(0, 10) + "@example.com";

    // The clicks that sign up a new account on the login scene.
    public static string SignUp(string first, string last, string email, string password = "secret1") =>
        "Login.Register; type firstNameField " + first + "; SignUp.FirstNameCheck; type lastNameField " + last +
        "; SignUp.LastNameCheck; type emailField " + email + "; SignUp.EmailCheck; type passwordField " + password +
        "; SignUp.PasswordCheck; type rePasswordField " + password + "; SignUp.RepasswordCheck; SignUp.SignUpOk";

    // A new account signed up from a start of its own; its prefs file, which holds the saved key.
    public static string SignedUp(string first, string last, string email = null, string server = null)
    {
        string prefs = NewPrefs();
        // The sign-up start exits, and its prefs file keeps the saved key for later starts.
        Run(SignUp(first, last, email ?? NewEmail()), prefs, server: server);
        return prefs;
    }

    public static string LogIn(string email, string password) =>
        "type emailField " + email + "; Login.EmailCheck; type passwordField " + password + "; Login.PasswordCheck; Login.LoginOk";

    // The lines printed after the last echo of the given command.
    public static List<string> After(this List<string> lines, string command) =>
        lines.Skip(lines.FindLastIndex(l => l == "> " + command) + 1).ToList();
}
