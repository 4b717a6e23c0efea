// Stand-in for the Facebook SDK (a sign-in service, not rebuilt here): the calls that the
// example menus in src/Facebook/Unity/Example make. No one is signed in and nothing is sent, so
// every request answers with an error that says so; app events are kept in the log.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public interface IResult
    {
        string Error { get; }
        string RawResult { get; }
    }

    public delegate void FacebookDelegate(IResult result);

    class NotSignedIn : IResult
    {
        readonly string request;

        public NotSignedIn(string request)
        {
            this.request = request;
        }

        public string Error { get { return "No one is signed in to Facebook (SDK stand-in)"; } }
        public string RawResult { get { return request + ": " + Error; } }
    }

    public static class FB
    {
        public static string AppId { get { return "stand-in"; } }

        public static void LogAppEvent(string logEvent, float? valueToSum, Dictionary<string, object> parameters)
        {
            Example.LogView.AddLog("App event " + logEvent + " logged with " + parameters.Count + " parameters");
        }

        public static void GetAppLink(FacebookDelegate callback)
        {
            callback(new NotSignedIn("GetAppLink"));
        }

        public static class Mobile
        {
            public static void RefreshCurrentAccessToken(FacebookDelegate callback)
            {
                callback(new NotSignedIn("RefreshCurrentAccessToken"));
            }

            public static void FetchDeferredAppLinkData(FacebookDelegate callback)
            {
                callback(new NotSignedIn("FetchDeferredAppLinkData"));
            }
        }
    }

    public static class AppEventName
    {
        public const string AchievementUnlocked = "AchievementUnlocked";
    }

    public static class Constants
    {
        public static bool IsMobile
        {
            get { return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer; }
        }
    }
}

namespace Facebook.Unity.Example
{
    /// <summary>Base of the example menus: draws the menu's buttons on each OnGUI pass.</summary>
    public abstract class MenuBase : MonoBehaviour
    {
        public string Status { get; protected set; } = "Ready";

        protected abstract void GetGui();

        void OnGUI()
        {
            GetGui();
        }

        protected bool Button(string label)
        {
            return GUILayout.Button(label);
        }

        protected void HandleResult(IResult result)
        {
            Status = result.Error == null ? "Success" : "Error: " + result.Error;
            LogView.AddLog(result.RawResult);
        }
    }

    public static class LogView
    {
        static readonly List<string> lines = new List<string>();

        public static IReadOnlyList<string> Lines { get { return lines; } }

        public static void AddLog(string log)
        {
            lines.Add(log);
        }
    }
}
