// Stand-in for the Android device reached through Unity's AndroidJavaClass and AndroidJavaObject:
// an Intent records its action, type and extras, and the activity's startActivity prints it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string className;
        string action, type;
        readonly List<string> extras = new List<string>();

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        /// <summary>
        /// Records only setAction, setType and putExtra and returns this object as T, unlike Unity,
        /// which calls the Java method and returns its result.
        /// </summary>
        public T Call<T>(string methodName, params object[] args)
        {
            if (methodName == "setAction") action = (string)args[0];
            else if (methodName == "setType") type = (string)args[0];
            else if (methodName == "putExtra") extras.Add(args[0] + "=" + args[1]);
            return (T)(object)this;
        }

        public void Call(string methodName, params object[] args)
        {
            if (className == "activity" && methodName == "startActivity")
                EngineHost.Print("[android] startActivity " + args[0]);
        }

        public T GetStatic<T>(string fieldName)
        {
            if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity") return (T)(object)new AndroidJavaObject("activity");
            var intent = new Dictionary<string, string>
            {
                { "ACTION_SEND", "android.intent.action.SEND" },
                { "EXTRA_SUBJECT", "android.intent.extra.SUBJECT" },
                { "EXTRA_TEXT", "android.intent.extra.TEXT" },
            };
            return (T)(object)intent[fieldName];
        }

        public override string ToString()
        {
            return "Intent { act=" + action + " typ=" + type + " extras={" + string.Join(", ", extras) + "} }";
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
