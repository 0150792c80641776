// Stand-in for the Umeng game analytics SDK for Android (namespace UMGameAnalyticsLibForAndroid): the game hands
// it each analytics event; here the event is printed as one line.
namespace UMGameAnalyticsLibForAndroid
{
    public static class UMGameAnalytics
    {
        public static void Event(string eventId, string label)
        {
            UnityEngine.Debug.Log("analytics: " + eventId + (string.IsNullOrEmpty(label) ? "" : " " + label));
        }
    }
}
