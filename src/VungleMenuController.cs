/*
 * Relays ad outcomes from a lazily created AndroidVungleManager to listeners such as the
 * walkthrough screen. The first PlayVungleVideo builds the manager and hooks its closed and
 * unavailable callbacks. AdClosed and AdIsUnavailable invoke the public delegates only when
 * something has subscribed.
 */
using UnityEngine;

public class VungleMenuController : MonoBehaviour
{
    public delegate void OnAdClosed();
    public OnAdClosed OnAdClosedEvent;

    public delegate void OnAdUnavailable();
    public OnAdUnavailable OnAdUnavailableEvent;

    private VungleMenuManager vungleManager;

    public void PlayVungleVideo()
    {
        // Created once, so later plays reuse the manager without adding its handlers again.
        if (vungleManager == null)
        {
            vungleManager = new AndroidVungleManager();
            vungleManager.OnAdClosedEvent += new VungleMenuManager.OnAdClosed(AdClosed);
            vungleManager.OnAdUnavailableEvent += new VungleMenuManager.OnAdUnavailable(AdIsUnavailable);
        }

        vungleManager.PlayAd();
    }

    public void AdClosed()
    {
        if(OnAdClosedEvent != null)
        {
            OnAdClosedEvent();
        }
    }

    public void AdIsUnavailable()
    {
        if(OnAdUnavailableEvent != null)
        {
            OnAdUnavailableEvent();
        }
    }

    public void OnDestroy()
    {
        if (vungleManager != null)
        {
            // The fresh delegates still match the added ones, since delegate equality compares
            // target and method.
            vungleManager.OnAdClosedEvent -= new VungleMenuManager.OnAdClosed(AdClosed);
            vungleManager.OnAdUnavailableEvent -= new VungleMenuManager.OnAdUnavailable(AdIsUnavailable);
        }
    }
}
