/*
 * Base ad manager whose virtual methods do nothing and report no ad available. Subclasses such as
 * AndroidVungleManager override them.
 */
using UnityEngine;

public class VungleMenuManager {

    public delegate void OnAdClosed();
    public OnAdClosed OnAdClosedEvent;

    public delegate void OnAdUnavailable();
    public OnAdUnavailable OnAdUnavailableEvent;

    public virtual  void PlayAd()
    {
    }
    public virtual void UnavailableAd()
    {
    }
    public virtual void Clear()
    {
    }
    public virtual bool IsAdAvailable()
    {
        return false;
    }

}
