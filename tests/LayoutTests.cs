/*
 * Tests screen-dependent layout: UI root height per resolution mode, the ad-sized logo, the ad
 * banner background and store-specific buttons. Each case builds an inactive object, sets its
 * fields or private serialized fields, then activates it and reads what the controller changed.
 */
using CustomPromotion.Settings;
using EscapeEngine;
using EscapeEngine.UILogic;
using UnityEngine;
using Xunit;

public class LayoutTests : SceneTest
{
    [Fact]
    public void UIRootHeightFollowsTheScreenAspectInBothModes()
    {
        // Expected heights: 1280x1024 by width and height gives 768, 1920x1080 gives 640, and by
        // width only 1920x1080 gives 540.
        Assert.Equal(768, RootHeight(1280, 1024, UIProportionController.ResolutionType.resolutionByWidthHeight));
        Assert.Equal(640, RootHeight(1920, 1080, UIProportionController.ResolutionType.resolutionByWidthHeight));
        Assert.Equal(540, RootHeight(1920, 1080, UIProportionController.ResolutionType.resolutionByWidthOnly));
    }

    [Fact]
    public void SizeWithAdShrinksAndLiftsWhileAdsAreOnAndPutsThemBackWhenTheyGoOff()
    {
        Screen.SetResolution(1024, 768, false);
        GameManager manager = GameManager.Instance;
        GameObject logo = Build("Logo");
        logo.AddComponent<UISizeWithAdController>();
        logo.SetActive(true);
        // Ads are on when the manager starts, so at 1024x768 the logo is already scaled 0.9 and
        // lifted 50, both by 1.20.
        AssertPlaced(logo, 0.9f * 1.20f, 50f * 1.20f);

        manager.bIsAdsEnabled = true;
        // Setting ads on again leaves the placement unchanged.
        AssertPlaced(logo, 0.9f * 1.20f, 50f * 1.20f);

        manager.bIsAdsEnabled = false;
        // Ads off restore scale 1 and y 0.
        AssertPlaced(logo, 1f, 0f);
    }

    [Fact]
    public void AdBannerBackgroundFollowsTheAdsState()
    {
        GameObject banner = Build("AdBannerBackground");
        UISprite background = banner.AddComponent<UISprite>();
        // The field name must match the private serialized field exactly.
        Serialize(banner.AddComponent<AdPanelController>(), "adBanerBG", background);
        banner.SetActive(true);
        // Top anchor 100 with ads on; off gives -3 and a disabled sprite.
        Assert.Equal(100, background.topAnchor.absolute);
        Assert.True(background.enabled);

        GameManager.Instance.bIsAdsEnabled = false;
        Assert.Equal(-3, background.topAnchor.absolute);
        Assert.False(background.enabled);
    }

    [Fact]
    public void OnlyTheStoresOwnButtonStaysShown()
    {
        GameConstants.CurrentPlatform = Platform.Amazon;
        // Amazon keeps More Games and hides Bonus; Google does the reverse.
        Assert.True(ButtonShown(UIButtonPlatformChecker.UIButtonType.btn_MoreGames));
        Assert.False(ButtonShown(UIButtonPlatformChecker.UIButtonType.btn_Bonus));

        GameConstants.CurrentPlatform = Platform.Google;
        Assert.False(ButtonShown(UIButtonPlatformChecker.UIButtonType.btn_MoreGames));
        Assert.True(ButtonShown(UIButtonPlatformChecker.UIButtonType.btn_Bonus));
    }

    /// <summary>
    /// The resolution is set before activation, when UIProportionController sets the root's manual
    /// height.
    /// </summary>
    private int RootHeight(int width, int height, UIProportionController.ResolutionType resolutionType)
    {
        Screen.SetResolution(width, height, false);
        GameObject uiRoot = Build("UI Root");
        UIRoot root = uiRoot.AddComponent<UIRoot>();
        uiRoot.AddComponent<UIProportionController>().currentUIResolution = resolutionType;
        uiRoot.SetActive(true);
        return root.manualHeight;
    }

    private static void AssertPlaced(GameObject gameObject, float scale, float lift)
    {
        // Compared to three decimal places.
        Assert.Equal(scale, gameObject.transform.localScale.x, 3);
        Assert.Equal(scale, gameObject.transform.localScale.y, 3);
        Assert.Equal(lift, gameObject.transform.localPosition.y, 3);
    }

    private bool ButtonShown(UIButtonPlatformChecker.UIButtonType buttonType)
    {
        GameObject button = Build("Button");
        button.AddComponent<UIButtonPlatformChecker>().currentButtonType = buttonType;
        button.SetActive(true);
        // The checker hides a button by deactivating its own object.
        return button.activeSelf;
    }
}
