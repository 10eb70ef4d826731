/*
 * Tests GameManager's ad banner lifecycle and its internet check, reading the lines the game
 * writes to the console.
 */
using EscapeEngine;
using UnityEngine;
using Xunit;

public class GameManagerTests : SceneTest
{
    [Fact]
    public void StartShowsTheTopBannerWhileAdsAreOnAndRemovesItWhenTheyGoOff()
    {
        GameManager manager = GameManager.Instance;
        // Getting the instance starts the manager; EndsWith allows other start-up lines before the
        // banner ones.
        Assert.EndsWith(Lines("MoPub: banner YOUR_BANNER_AD_UNIT_ID created at BANNER_TOP_CENTER", "MoPub: banner shown"), Output());

        // Turning ads off takes effect at once: the banner is hidden, then destroyed.
        manager.bIsAdsEnabled = false;
        Assert.Equal(Lines("MoPub: banner hidden", "MoPub: banner destroyed"), Output());
    }

    [Fact]
    public void IsInternetAvailableCallsTheBranchOfTheNetworkState()
    {
        string called = null;
        GameManager.Instance.IsInternetAvailable(() => called = "online", () => called = "offline");
        Assert.Equal("online", called);

        // SceneTest sets LAN reachability, so this switches to the offline branch.
        Application.internetReachability = NetworkReachability.NotReachable;
        GameManager.Instance.IsInternetAvailable(() => called = "online", () => called = "offline");
        Assert.Equal("offline", called);
    }
}
