/*
 * Clicks the example's SDK buttons in a started scene and checks what each click logs and what its
 * menu shows as status.
 */
using Facebook.Unity.Example;
using UnityEngine;
using Xunit;

public class FacebookTests
{
    /// <summary>
    /// Counts the log lines first and skips that many, so only lines from this click and its frame
    /// return; empty means nothing was logged.
    /// </summary>
    static string Click(string label)
    {
        int before = LogView.Lines.Count;
        Host.Click(label);
        Host.Frame(0.02f);
        return string.Join("\n", System.Linq.Enumerable.Skip(LogView.Lines, before));
    }

    [Fact]
    public void FacebookButtonsCallTheSdkAndReportInStatusAndLog()
    {
        Game.Start(48);
        Assert.StartsWith("RefreshCurrentAccessToken", Click("Refresh Access Token"));
        Assert.StartsWith("Error", Game.Find<AccessTokenMenu>().Status);

        string log = Click("Log FB App Event");
        Assert.Contains("AchievementUnlocked", log);
        Assert.Contains("analytics/stand-in", log);
        Assert.Equal("Logged FB.AppEvent", Game.Find<AppEvents>().Status);

        Assert.StartsWith("GetAppLink", Click("Get App Link"));
        Assert.StartsWith("Error", Game.Find<AppLinks>().Status);

        // The desktop default logs nothing here; once the platform is Android the same click
        // reaches the SDK.
        Assert.Equal("", Click("Fetch Deferred App Link"));
        Application.platform = RuntimePlatform.Android;
        Assert.StartsWith("FetchDeferredAppLinkData", Click("Fetch Deferred App Link"));
    }
}
