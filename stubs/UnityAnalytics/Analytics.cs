// Stand-in for Unity Analytics (UnityEngine.Analytics): a custom event is printed, not sent.
namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName)
        {
            EngineHost.Print("[analytics] " + customEventName);
        }
    }
}
