/*
 * A menu page whose button logs an achievement-unlocked app event with a description parameter. It
 * then updates the status text and adds a log line pointing to the app's analytics page.
 */
namespace Facebook.Unity.Example
{
    using System.Collections.Generic;

    internal class AppEvents : MenuBase
    {
        protected override void GetGui()
        {
            if (Button("Log FB App Event"))
            {
                this.Status = "Logged FB.AppEvent";
                string logEvent = AppEventName.AchievementUnlocked;
                // With valueToSum left null, the event is logged without a numeric value to sum.
                float? valueToSum = null;
                var parameters = new Dictionary<string, object>();
                parameters.Add("fb_description", "Clicked 'Log AppEvent' button");
                FB.LogAppEvent(logEvent, valueToSum, parameters);
                LogView.AddLog("You may see results showing up at https://www.facebook.com/analytics/" + FB.AppId);
            }
        }
    }
}
