// Stand-in for the game's web server (not the original PHP server): an HttpListener on 127.0.0.1 that
// answers the addresses exactly as src/ builds them, with accounts made only by SignUp and kept in a JSON file.
// Payments (bkashpay) are never confirmed: it answers unpaid, always.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

/// <summary>
/// Start reads the account list from the file when it exists, starts the listener and runs Serve in
/// the background. Serve handles one request at a time: it works out the answer under a lock on the
/// account list, then sends it as JSON with status 200, or sends an empty 404 when Answer gives
/// null. A request with an action query value goes to Action, which takes its key from apikey. Any
/// other request, apart from the bkashpay path, is matched by the word after .php/, with the key as
/// the next segment. Each key that finds an account makes that account the last caller, which
/// Opponents leaves out, and every change to an account is written to the file at once.
/// </summary>
public class StandInServer
{
    class Account
    {
        public string Email, FirstName, LastName, Password, Key, Coin, Achievement, Trophy;
        public DateTime? BonusDay, ShareDay;
    }

    const int Bonus = 170;
    static readonly JsonSerializerOptions FileOptions = new JsonSerializerOptions { IncludeFields = true };
    List<Account> accounts = new List<Account>();
    string file;
    readonly HttpListener listener = new HttpListener();
    Account lastCaller;
    int groups;

    public static StandInServer Start(int port, string file)
    {
        var server = new StandInServer { file = file };
        if (File.Exists(file))
            server.accounts = JsonSerializer.Deserialize<List<Account>>(File.ReadAllText(file), FileOptions);
        server.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        server.listener.Start();
        Task.Run(server.Serve);
        return server;
    }

    public void Stop() => listener.Close();

    async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync();
            }
            catch (Exception) when (!listener.IsListening)
            {
                return;
            }
            object answer;
            lock (accounts)
                answer = Answer(context.Request.Url.AbsolutePath, context.Request.QueryString);
            var body = Encoding.UTF8.GetBytes(answer == null ? "" : JsonSerializer.Serialize(answer));
            context.Response.StatusCode = answer == null ? 404 : 200;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(body);
            context.Response.Close();
        }
    }

    object Answer(string path, System.Collections.Specialized.NameValueCollection query)
    {
        var action = query["action"];
        if (action != null)
            return Action(action, query);
        var pay = Regex.Match(path, @"bkashpay/([^/]*)/([^/]*)/([^/]*)$");
        if (pay.Success)
            return new[] { "unpaid" };
        var call = Regex.Match(path, @"\.php/(\w+)(?:/([^/]*))?(?:/(\w+)/([^/]*))?$");
        if (!call.Success)
            return null;
        var account = ByKey(call.Groups[2].Value);
        switch (call.Groups[1].Value)
        {
            case "online":
                return Status("ok");
            case "users":
                return Opponents();
            case "check_bonus_and_msg" when account != null:
                return new Dictionary<string, string>
                {
                    ["dailyBonus"] = account.BonusDay == DateTime.Today ? "0" : "1",
                    ["sharingBonus"] = account.ShareDay == DateTime.Today ? "0" : "1",
                    ["msg"] = "Welcome to 29, " + account.FirstName + "! Your daily bonus of " + Bonus + " coins waits in the lobby.",
                    ["isSeen"] = "1",
                };
            case "dailybonus" when account != null:
                if (account.BonusDay != DateTime.Today)
                {
                    account.BonusDay = DateTime.Today;
                    AddBonus(account);
                    Save();
                }
                return Status("ok");
            case "sharingbonus" when account != null:
                if (account.ShareDay != DateTime.Today)
                {
                    account.ShareDay = DateTime.Today;
                    AddBonus(account);
                    Save();
                }
                return Status("ok");
            // _playerInfo's SetNew…: a coin, achievement or trophy the game has changed
            case "update" when account != null:
                string value = call.Groups[4].Value;
                switch (call.Groups[3].Value)
                {
                    case "coin": account.Coin = value; break;
                    case "achievement": account.Achievement = value; break;
                    case "trophy": account.Trophy = value; break;
                    default: return Status("error", "Unknown field");
                }
                Save();
                return Status("ok");
            default:
                return Status("error", "Unknown key");
        }
    }

    object Action(string action, System.Collections.Specialized.NameValueCollection query)
    {
        var email = query["email"];
        var account = ByKey(query["apikey"]);
        switch (action)
        {
            case "CheckEmail":
                return accounts.Any(a => a.Email == email) ? Status("error", "Email already used") : Status("ok");
            case "SignUp":
                if (string.IsNullOrEmpty(email) || accounts.Any(a => a.Email == email))
                    return Status("error", "Email already used");
                account = new Account
                {
                    Email = email, FirstName = query["firstname"], LastName = query["lastname"] ?? "",
                    Password = query["password"], Key = Guid.NewGuid().ToString("N"),
                    Coin = query["coin"], Achievement = query["achievement"], Trophy = query["trophy"],
                };
                accounts.Add(account);
                Save();
                return Status("ok", account.Key);
            case "Login":
                account = accounts.FirstOrDefault(a => a.Email == email);
                if (account == null)
                    return Status("error", "User not found");
                return account.Password == query["password"] ? Status("ok", account.Key) : Status("error", "Password error");
            case "PrimaryInfo" when account != null:
                return new Dictionary<string, string>
                {
                    ["status"] = "ok",
                    ["name"] = account.FirstName + " " + account.LastName,
                    ["coin"] = account.Coin,
                    ["achievement"] = account.Achievement,
                    ["trophy"] = account.Trophy,
                };
            case "friendsInNeed" when account != null:
                return FriendsInNeed(account);
            default:
                return Status("error", "Unknown action or key");
        }
    }

    // FriendList.Update reads friend k's first name at key 3k and last name at key 3k+1, until the
    // first name "friendsInNeedDone".
    object FriendsInNeed(Account caller)
    {
        var others = accounts.Where(a => a != caller).ToList();
        if (others.Count == 0)
            return Status("empty", "No other players");
        var answer = new Dictionary<string, object> { ["status"] = "ok" };
        for (int k = 0; k < others.Count; k++)
        {
            var friend = new { firstname = others[k].FirstName, lastname = others[k].LastName };
            answer[(3 * k).ToString()] = answer[(3 * k + 1).ToString()] = answer[(3 * k + 2).ToString()] = friend;
        }
        answer[(3 * others.Count).ToString()] = new { firstname = "friendsInNeedDone", lastname = "" };
        return answer;
    }

    // The address names no player: the three opponents are other accounts than the one that last
    // made itself known by its key. Fewer than three others give none, and the game picks its own.
    object Opponents()
    {
        var others = accounts.Where(a => a != lastCaller).Take(3).ToList();
        if (others.Count < 3)
            return new object[0];
        string group = (++groups).ToString();
        return others.Select(a => new { firstname = a.FirstName, lastname = a.LastName, trophy = a.Trophy, group }).ToArray();
    }

    Account ByKey(string key)
    {
        var account = accounts.FirstOrDefault(a => a.Key == key);
        lastCaller = account ?? lastCaller;
        return account;
    }

    void Save() => File.WriteAllText(file, JsonSerializer.Serialize(accounts, FileOptions));

    static void AddBonus(Account account) => account.Coin = (int.Parse(account.Coin) + Bonus).ToString();

    static object Status(string status, string msg = null) =>
        msg == null ? new Dictionary<string, object> { ["status"] = status }
            : new Dictionary<string, object> { ["status"] = status, ["data"] = new { msg } };
}
