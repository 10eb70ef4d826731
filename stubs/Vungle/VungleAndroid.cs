// Stand-in for the Vungle Android ads plugin: an ad is ready once init got an app id, and playing
// it ends at once with its end event. Each call prints one line.
using System;

public static class VungleAndroid
{
    private static string appId;

    public static event Action onAdEndedEvent;

    public static void init(string appId)
    {
        VungleAndroid.appId = appId;
        Console.WriteLine("Vungle: initialised");
    }

    public static bool isVideoAvailable()
    {
        return !string.IsNullOrEmpty(appId);
    }

    public static void playAd()
    {
        Console.WriteLine("Vungle: ad played");
        if (onAdEndedEvent != null)
            onAdEndedEvent();
    }

    public static void onPause()
    {
        Console.WriteLine("Vungle: paused");
    }

    public static void onResume()
    {
        Console.WriteLine("Vungle: resumed");
    }
}
