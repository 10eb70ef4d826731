// Stand-in for the MoPub Android ads plugin: an ad network that answers at once. A requested
// interstitial loads at once; a shown one is shown, tapped if a test says the player taps it, then
// dismissed. Each call prints one line.
using System;
using UnityEngine;

public enum MoPubAdPlacement
{
    BANNER_TOP_CENTER
}

public static class MoPubAndroid
{
    /// <summary>
    /// Set by a test: the player taps each shown interstitial before it is dismissed.
    /// </summary>
    public static bool playerTapsAd;

    public static void createBanner(string adUnitId, MoPubAdPlacement placement)
    {
        Console.WriteLine("MoPub: banner " + adUnitId + " created at " + placement);
    }

    public static void hideBanner(bool shouldHide)
    {
        Console.WriteLine(shouldHide ? "MoPub: banner hidden" : "MoPub: banner shown");
    }

    public static void destroyBanner()
    {
        Console.WriteLine("MoPub: banner destroyed");
    }

    public static void requestInterstitalAd(string adUnitId)
    {
        Console.WriteLine("MoPub: interstitial " + adUnitId + " requested");
        MoPubAndroidManager.InterstitialLoaded();
    }

    public static void showInterstitalAd()
    {
        Console.WriteLine("MoPub: interstitial shown");
        MoPubAndroidManager.InterstitialShown();
        if (playerTapsAd)
        {
            Console.WriteLine("MoPub: interstitial clicked");
            MoPubAndroidManager.InterstitialClicked();
        }
        Console.WriteLine("MoPub: interstitial dismissed");
        MoPubAndroidManager.InterstitialDismissed();
    }
}

/// <summary>
/// Where the network's answers arrive.
/// </summary>
public class MoPubAndroidManager : MonoBehaviour
{
    public static event Action onInterstitialLoadedEvent;
    public static event Action onInterstitialFailedEvent;
    public static event Action onInterstitialShownEvent;
    public static event Action onInterstitialClickedEvent;
    public static event Action onInterstitialDismissedEvent;

    internal static void InterstitialLoaded()
    {
        if (onInterstitialLoadedEvent != null)
            onInterstitialLoadedEvent();
    }

    internal static void InterstitialShown()
    {
        if (onInterstitialShownEvent != null)
            onInterstitialShownEvent();
    }

    internal static void InterstitialClicked()
    {
        if (onInterstitialClickedEvent != null)
            onInterstitialClickedEvent();
    }

    internal static void InterstitialDismissed()
    {
        if (onInterstitialDismissedEvent != null)
            onInterstitialDismissedEvent();
    }
}
