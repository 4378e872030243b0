// Stand-in for the Facebook SDK for Unity (not Facebook's): a sign-in service is not rebuilt here.
// It signs in one local user at once and answers the three Graph paths that _FBStateManager asks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod
    {
        GET,
        POST,
        DELETE
    }

    public interface IResult
    {
        string Error { get; }
        string RawResult { get; }
    }

    public interface ILoginResult : IResult
    {
    }

    public interface IGraphResult : IResult
    {
        Texture2D Texture { get; }
    }

    public interface IShareResult : IResult
    {
    }

    public interface IAppRequestResult : IResult
    {
    }

    class Result : ILoginResult, IGraphResult, IShareResult, IAppRequestResult
    {
        public string Error { get; set; }
        public string RawResult { get; set; }
        public Texture2D Texture { get; set; }

        public override string ToString() => RawResult;
    }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; internal set; }
        public string UserId { get; internal set; }
        public IEnumerable<string> Permissions { get; internal set; }
    }

    public static class FB
    {
        public const string UserId = "1000";
        public const string FirstName = "Local";
        public const string LastName = "Player";

        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn => AccessToken.CurrentAccessToken != null;

        /// <summary>
        /// Marks the SDK as initialised and calls onInitComplete before returning, whereas the real
        /// SDK finishes initialising later and calls back then; onHideUnity is never called here.
        /// </summary>
        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null)
        {
            IsInitialized = true;
            onInitComplete();
        }

        /// <summary>
        /// Does nothing here, whereas the real SDK logs an app activation event.
        /// </summary>
        public static void ActivateApp()
        {
        }

        /// <summary>
        /// Signs in at once, with no dialog, and grants every permission asked for, whereas the
        /// real SDK shows a login dialog that the user can refuse.
        /// </summary>
        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            AccessToken.CurrentAccessToken = new AccessToken { UserId = UserId, Permissions = permissions.ToList() };
            callback(new Result { RawResult = JsonSerializer.Serialize(new { user_id = UserId }) });
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
        {
            var result = new Result();
            if (!IsLoggedIn)
                result.Error = "Not logged in";
            else if (query.StartsWith("me?fields="))
                result.RawResult = JsonSerializer.Serialize(new { id = UserId, first_name = FirstName, last_name = LastName });
            else if (query.StartsWith("me/friends"))
                result.RawResult = JsonSerializer.Serialize(new { data = new object[0] });
            else if (query.StartsWith("me/picture"))
                result.Texture = new Texture2D(128, 128) { name = "FacebookPicture" };
            else
                result.Error = "Unknown path " + query;
            callback(result);
        }

        /// <summary>
        /// Posts nothing and only logs the link name and caption, whereas the real SDK shows a
        /// share dialog.
        /// </summary>
        public static void FeedShare(string toId, Uri link, string linkName, string linkCaption, string linkDescription,
            Uri picture, string mediaSource, FacebookDelegate<IShareResult> callback)
        {
            var result = new Result();
            if (!IsLoggedIn)
                result.Error = "Not logged in";
            else
                Debug.Log("Facebook feed: " + linkName + " " + linkCaption);
            callback(result);
        }

        public static void AppRequest(string message, IEnumerable<string> to, IEnumerable<object> filters,
            IEnumerable<string> excludeIds, int? maxRecipients, string data, string title, FacebookDelegate<IAppRequestResult> callback)
        {
            callback(new Result { Error = IsLoggedIn ? null : "Not logged in", RawResult = message });
        }
    }
}

namespace Facebook.MiniJSON
{
    // JSON text into Dictionary<string, object>, List<object>, string, long, double, bool or null.
    public static class Json
    {
        public static object Deserialize(string json) =>
            json == null ? null : Convert(JsonDocument.Parse(json).RootElement);

        static object Convert(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    return element.EnumerateObject().ToDictionary(p => p.Name, p => Convert(p.Value));
                case JsonValueKind.Array:
                    return element.EnumerateArray().Select(Convert).ToList();
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.Number:
                    return element.TryGetInt64(out var whole) ? whole : (object)element.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}
