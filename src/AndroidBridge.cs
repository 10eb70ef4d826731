using UnityEngine;

public static class AndroidBridge
{
    /// <summary>
    /// The lowest Android SDK level that the in-app YouTube player runs on (Android 2.2).
    /// </summary>
    private const int kMinYouTubePlayerSDKVersion = 8;

    public static bool AndroidSDKVersionCanPlayYoutube()
    {
        if (Application.platform != RuntimePlatform.Android)
            return false;

        AndroidJavaClass version = new AndroidJavaClass("android.os.Build$VERSION");
        return version.GetStatic<int>("SDK_INT") >= kMinYouTubePlayerSDKVersion;
    }
}
