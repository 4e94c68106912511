/*
 * Shares a fixed subject and link as plain text by starting an Android ACTION_SEND intent from the
 * current Unity activity.
 */
using UnityEngine;

public class nativesharing : MonoBehaviour {
  

    string subject = "Prado Car Adventure";
    string body = "https://play.google.com/store/apps/details?id=com.example.prado.car.adventure&hl=en";

    
    public void shareText()
    {
        // Builds the intent through Unity's Java bridge; the setters return the intent, hence
        // Call<AndroidJavaObject>, and the static constants are read from the Intent class.
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);

    }
}
