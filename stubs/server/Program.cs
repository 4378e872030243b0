// Starts the web server stand-in: dotnet run --project stubs/server -- [PORT] (8029 by default).
// Its accounts are kept in the file GAME29_ACCOUNTS names (accounts.json in the current folder by default).
using System;
using System.Threading;

public static class Program
{
    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8029;
        StandInServer.Start(port, Environment.GetEnvironmentVariable("GAME29_ACCOUNTS") ?? "accounts.json");
        Console.WriteLine("Server stand-in listening on http://127.0.0.1:" + port + "/");
        Thread.Sleep(Timeout.Infinite);
    }
}
