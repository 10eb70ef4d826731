/*
 * Tests the rate popup's rate, offline and skip paths through a menu with walkthroughs and rate
 * panels. The constructor opens the rate menu via MakeTransition and clears the output, so each
 * test reads only its own lines.
 */
using EscapeEngine;
using EscapeEngine.UILogic;
using UnityEngine;
using Xunit;

public class RateMenuTests : SceneTest
{
    private readonly GameObject walkthroughs;
    private readonly GameObject rateMenu;
    private readonly GameObject alert;
    private readonly GameObject menuObject;
    private readonly RateMenuController rate;
    private readonly GameMenuController menu;

    public RateMenuTests()
    {
        walkthroughs = Build("WalkthroughsMenu");
        rateMenu = Build("RateMenu");
        rate = rateMenu.AddComponent<RateMenuController>();
        alert = Build("InternetAlert");
        // The alert is a private serialized field of the rate controller.
        Serialize(rate, "alert", alert.AddComponent<AlertUIController>());
        menuObject = Build("GameMenu");
        menu = menuObject.AddComponent<GameMenuController>();
        // The panels array lists every menu MakeTransition can switch between by name.
        Serialize(menu, "panels", new[] { walkthroughs, rateMenu });
        Serialize(menu, "rateMePopup", rateMenu);
        menuObject.SetActive(true);
        menu.MakeTransition(rateMenu.name);
        Output();
    }

    [Fact]
    public void RateOnlineOpensTheStorePageAndGivesBackOnlyTheMusicItMuted()
    {
        // WasRate is static and survives between tests, so it is reset first.
        UIGamePlayPanelControllerWithRate.WasRate = false;
        AudioManager audio = GameManager.Instance.AudioManager;
        // Online by default: a tap sound plays, the store page opens and music is muted.
        rate.OnRateButtonClick();
        Assert.Equal(Lines("AudioSource: play Tap the screen",
            "Application: open URL https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME"), Output());
        Assert.True(audio.MuteMusic);
        Assert.True(UIGamePlayPanelControllerWithRate.WasRate);
        // Resume with pause false gives back the music the click muted.
        rateMenu.SendMessage("OnApplicationPause", false);
        Assert.False(audio.MuteMusic);

        // Music that the player had muted stays muted.
        audio.MuteMusic = true;
        rate.OnRateButtonClick();
        rateMenu.SendMessage("OnApplicationFocus", true);
        Assert.True(audio.MuteMusic);
    }

    [Fact]
    public void RateOfflineShowsTheInternetAlertAndOpensNothing()
    {
        // Offline, only the tap sound is written and the alert panel is shown.
        Application.internetReachability = NetworkReachability.NotReachable;
        rate.OnRateButtonClick();
        Assert.True(alert.activeSelf);
        Assert.Equal(Lines("AudioSource: play Tap the screen"), Output());
    }

    [Fact]
    public void SkipLeavesToWhereTheLastTransitionSays()
    {
        GameManager manager = GameManager.Instance;
        // Skip goes to the panel named in the rate transition.
        manager.lastTransition[TransitionMenuType.transition_Rate] = walkthroughs.name;
        rate.OnSkipButtonClick();
        Assert.True(walkthroughs.activeSelf);
        Assert.False(rateMenu.activeSelf);

        // The popup over the walkthroughs menu: only the popup closes.
        rateMenu.SetActive(true);
        manager.lastTransition[TransitionMenuType.transition_Rate] = "RateMeInScene";
        rate.OnSkipButtonClick();
        Assert.True(walkthroughs.activeSelf);
        Assert.False(rateMenu.activeSelf);

        // Android's back key skips too; the close action closes the whole menu.
        rateMenu.SetActive(true);
        manager.lastTransition[TransitionMenuType.transition_Rate] = GameConstants.RateMeCloseAction;
        // Escape is simulated for one frame and read by the controller's Update.
        Input.keyDownThisFrame = KeyCode.Escape;
        rateMenu.SendMessage("Update");
        Assert.False(walkthroughs.activeSelf);
        Assert.False(rateMenu.activeSelf);

        // Without a menu in the scene the name is a scene to load.
        Object.Destroy(menuObject);
        manager.lastTransition[TransitionMenuType.transition_Rate] = "MainMenu";
        // Clears the lines written while destroying the menu.
        Output();
        rate.OnSkipButtonClick();
        Assert.Equal(Lines("AudioSource: play Tap the screen", "Application: load scene MainMenu"), Output());
    }
}
