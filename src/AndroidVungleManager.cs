using UnityEngine;

/// <summary>
/// Plays Vungle's ad on Android and reports when it ends, or that none is ready.
/// </summary>
public class AndroidVungleManager : VungleMenuManager
{
    public override void PlayAd()
    {
        if (IsAdAvailable())
        {
            VungleAndroid.onAdEndedEvent += AdEnded;
            VungleAndroid.playAd();
        }
        else if (OnAdUnavailableEvent != null)
        {
            OnAdUnavailableEvent();
        }
    }

    public override bool IsAdAvailable()
    {
        return VungleAndroid.isVideoAvailable();
    }

    void AdEnded()
    {
        VungleAndroid.onAdEndedEvent -= AdEnded;
        if (OnAdClosedEvent != null)
            OnAdClosedEvent();
    }
}
