using CustomPromotion.Settings;
using EscapeEngine;
using EscapeEngine.UILogic;
using UnityEngine;
using Xunit;

public class WatchVideoTests : SceneTest
{
    private const string inAppVideo = "YouTube: play YOUR_WALKTHROUGH_VIDEO_ID_2 in the app";

    private GameObject walkthroughs;
    private GameObject watchVideo;
    private GameMenuController menu;

    [Fact]
    public void WalkthroughPlaysInTheAppAfterTheVungleAdThenLeadsBackToTheLastMenu()
    {
        BuildScreen(true);
        Assert.Equal(Lines("Vungle: ad played", inAppVideo), Watch());
        Assert.True(walkthroughs.activeSelf);
        Assert.False(watchVideo.activeSelf);
        Assert.False(GameManager.Instance.AudioManager.MuteMusic);
    }

    [Fact]
    public void OtherWaysToTheWalkthrough()
    {
        // Without a VungleMenuController the ad is a MoPub interstitial.
        BuildScreen(false);
        Assert.Equal(Lines("MoPub: interstitial YOUR_INTERSTITIAL_AD_UNIT_ID requested", "MoPub: interstitial shown",
            "MoPub: interstitial dismissed", inAppVideo), Watch());
        Assert.True(walkthroughs.activeSelf);

        // A tap on the interstitial before it is dismissed still starts the walkthrough once.
        MoPubAndroid.playerTapsAd = true;
        BuildScreen(false);
        string output = Watch();
        MoPubAndroid.playerTapsAd = false;
        Assert.Equal(Lines("MoPub: interstitial YOUR_INTERSTITIAL_AD_UNIT_ID requested", "MoPub: interstitial shown",
            "MoPub: interstitial clicked", inAppVideo, "MoPub: interstitial dismissed"), output);

        // On Amazon the walkthrough opens by URL, and the way back is the app's resume.
        GameConstants.CurrentPlatform = Platform.Amazon;
        BuildScreen(true);
        Assert.Equal(Lines("Vungle: ad played", "Application: open URL https://www.youtube.com/watch?v=YOUR_WALKTHROUGH_VIDEO_ID_2"), Watch());
        Assert.True(watchVideo.activeSelf);
        Assert.True(GameManager.Instance.AudioManager.MuteMusic);
        watchVideo.SendMessage("OnApplicationPause", false);
        Assert.True(walkthroughs.activeSelf);
        Assert.False(watchVideo.activeSelf);
        Assert.False(GameManager.Instance.AudioManager.MuteMusic);

        // With ads off no ad is shown.
        GameConstants.CurrentPlatform = Platform.Android;
        GameManager.Instance.bIsAdsEnabled = false;
        BuildScreen(true);
        Assert.Equal(Lines(inAppVideo), Watch());

        // Vungle with no ad ready hands over to the interstitial; the next start initialises it again.
        GameManager.Instance.bIsAdsEnabled = true;
        VungleAndroid.init(null);
        BuildScreen(true);
        Assert.StartsWith(Lines("MoPub: interstitial YOUR_INTERSTITIAL_AD_UNIT_ID requested"), Watch());
    }

    private void BuildScreen(bool withVungle)
    {
        DestroyBuilt();
        walkthroughs = Build("WalkthroughsMenu");
        watchVideo = Build("WatchVideoMenu");
        WatchVideoController watch = watchVideo.AddComponent<WatchVideoController>();
        if (withVungle)
            Serialize(watch, "vungleController", watchVideo.AddComponent<VungleMenuController>());
        GameObject menuObject = Build("GameMenu");
        menu = menuObject.AddComponent<GameMenuController>();
        Serialize(menu, "panels", new[] { watchVideo, walkthroughs });
        menuObject.SetActive(true);

        // As the walkthroughs menu does before it opens the screen.
        GameManager.Instance.CurrentVideoIndex = 1;
        GameManager.Instance.lastTransition[TransitionMenuType.transition_WatchVideo] = walkthroughs.name;
        Output();
    }

    private string Watch()
    {
        menu.MakeTransition(watchVideo.name);
        return Output();
    }
}
