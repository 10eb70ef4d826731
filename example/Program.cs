// The start: it plays Unity's part and no more. It sets the screen, builds one menu scene as a
// scene file would (serialized references set while the object is inactive, then activated),
// sends Start and one Update, and then taps through the rate menu and a walkthrough video as the
// player would. Usage: dotnet run --project example [width height]
using System;
using System.Reflection;
using UnityEngine;
using EscapeEngine;
using EscapeEngine.UILogic;

public static class Program
{
    public static void Main(string[] args)
    {
        // Both sizes come from the arguments only when exactly two are given. Any other count
        // gives 1280x1024, so "800 600" gives 800x600 but a lone "800" is ignored; a non-number
        // makes int.Parse throw.
        int width = args.Length == 2 ? int.Parse(args[0]) : 1280;
        int height = args.Length == 2 ? int.Parse(args[1]) : 1024;
        // This is set before any component exists, so every Awake and Start below that reads
        // Screen.width or Screen.height sees this size.
        Screen.SetResolution(width, height, false);
        Console.WriteLine("Screen: " + width + "x" + height);

        // Made first and active, so its Awake runs here and sets the singleton.
        // GameMenuController's Awake, which reads GameManager.Instance, then finds this object.
        GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();

        // Inactive, so the private field set next is in place before the controller's Awake and
        // OnEnable, which run at SetActive(true).
        GameObject adBanner = Inactive("AdBannerBackground");
        UISprite adBannerBG = adBanner.AddComponent<UISprite>();
        Serialize(adBanner.AddComponent<AdPanelController>(), "adBanerBG", adBannerBG);
        adBanner.SetActive(true);

        GameObject logo = new GameObject("Logo");
        logo.AddComponent<UISizeWithAdController>();

        // Both components wake on SetActive(true) in the order added, UIRoot first.
        GameObject uiRoot = Inactive("UI Root");
        UIRoot root = uiRoot.AddComponent<UIRoot>();
        uiRoot.AddComponent<UIProportionController>();
        uiRoot.SetActive(true);

        // Tiles are active, so their Awake runs inside PackTile before the fields are set; the
        // fields are in place by the time Start is sent below.
        PackUIController pack1 = PackTile("BonusPack1", PurchaseIDType.Pack1);
        PackUIController pack2 = PackTile("BonusPack2", PurchaseIDType.Pack2);
        GameObject moreGames = PlatformButton("MoreGamesButton", UIButtonPlatformChecker.UIButtonType.btn_MoreGames);
        GameObject bonus = PlatformButton("BonusButton", UIButtonPlatformChecker.UIButtonType.btn_Bonus);

        // walkthroughs, watchVideo, rateMenu and alert stay inactive here, so their components get
        // no Awake until something first shows them.
        GameObject walkthroughs = Inactive("WalkthroughsMenu");
        GameObject watchVideo = Inactive("WatchVideoMenu");
        WatchVideoController watch = watchVideo.AddComponent<WatchVideoController>();
        Serialize(watch, "vungleController", watchVideo.AddComponent<VungleMenuController>());
        GameObject rateMenu = Inactive("RateMenu");
        RateMenuController rate = rateMenu.AddComponent<RateMenuController>();
        GameObject alert = Inactive("InternetAlert");
        Serialize(rate, "alert", alert.AddComponent<AlertUIController>());
        GameObject menuObject = Inactive("GameMenu");
        GameMenuController menu = menuObject.AddComponent<GameMenuController>();
        // MakeTransition matches a panel by its GameObject name, so these objects' names are the
        // transition targets, "RateMenu" for rateMenu.
        Serialize(menu, "panels", new[] { walkthroughs, watchVideo, rateMenu });
        Serialize(menu, "rateMePopup", rateMenu);
        menuObject.SetActive(true);

        // Start goes to every object before any Update, as in a first frame. SendMessage skips
        // inactive objects, so the four hidden objects get neither.
        GameObject[] scene = { manager.gameObject, adBanner, logo, uiRoot, pack1.gameObject, pack2.gameObject,
            moreGames, bonus, walkthroughs, watchVideo, rateMenu, alert, menuObject };
        foreach (GameObject sceneObject in scene)
            sceneObject.SendMessage("Start");
        foreach (GameObject sceneObject in scene)
            sceneObject.SendMessage("Update");

        Console.WriteLine("Ad banner background: shown " + adBannerBG.enabled + ", top anchor " + adBannerBG.topAnchor.absolute);
        Console.WriteLine("Logo: scale " + logo.transform.localScale.x + ", lifted " + logo.transform.localPosition.y);
        Console.WriteLine("UI Root: height " + root.manualHeight);
        Console.WriteLine("Bonus pack 1: " + Caption(pack1) + "; bonus pack 2: " + Caption(pack2));
        Console.WriteLine("More Games button shown " + moreGames.activeSelf + ", Bonus button shown " + bonus.activeSelf);

        Console.WriteLine("-- The player opens the rate menu from the walkthroughs menu and taps Rate.");
        // The rate menu's exit is recorded as the walkthroughs panel's name, a name MakeTransition
        // can match.
        manager.lastTransition[TransitionMenuType.transition_Rate] = walkthroughs.name;
        // Hides walkthroughs and watchVideo, which are already inactive, so no callbacks run. Then
        // activates rateMenu, whose components now get Awake and OnEnable for the first time.
        menu.MakeTransition(rateMenu.name);
        rate.OnRateButtonClick();
        Console.WriteLine("Music muted " + manager.AudioManager.MuteMusic);
        // SendMessage reaches the rate menu's components only while that object is still active.
        rateMenu.SendMessage("OnApplicationFocus", true);
        Console.WriteLine("Back in the app: music muted " + manager.AudioManager.MuteMusic);
        Console.WriteLine("-- The player taps Skip.");
        rate.OnSkipButtonClick();
        Console.WriteLine("Rate menu shown " + rateMenu.activeSelf + ", walkthroughs menu shown " + walkthroughs.activeSelf);

        Console.WriteLine("-- The player opens walkthrough video 0.");
        manager.CurrentVideoIndex = 0;
        manager.lastTransition[TransitionMenuType.transition_WatchVideo] = walkthroughs.name;
        // Showing watchVideo wakes both of its controllers for the first time, after the index and
        // exit above are set.
        menu.MakeTransition(watchVideo.name);
        Console.WriteLine("Watch-video screen shown " + watchVideo.activeSelf + ", walkthroughs menu shown "
            + walkthroughs.activeSelf + ", music muted " + manager.AudioManager.MuteMusic);
    }

    /// <summary>
    /// Three separate UISprite components go on one object; GetComponent&lt;UISprite&gt; would
    /// return only levelImage, the first added, so the fields are what tell them apart.
    /// </summary>
    static PackUIController PackTile(string name, PurchaseIDType purchaseType)
    {
        PackUIController tile = new GameObject(name).AddComponent<PackUIController>();
        tile.purchaseType = purchaseType;
        tile.levelImage = tile.gameObject.AddComponent<UISprite>();
        tile.caption = tile.gameObject.AddComponent<UILabel>();
        tile.mask = tile.gameObject.AddComponent<UISprite>();
        tile.signSprite = tile.gameObject.AddComponent<UISprite>();
        return tile;
    }

    static GameObject PlatformButton(string name, UIButtonPlatformChecker.UIButtonType buttonType)
    {
        GameObject button = Inactive(name);
        // Set while the object is inactive, so the type is in place when Awake and OnEnable run.
        button.AddComponent<UIButtonPlatformChecker>().currentButtonType = buttonType;
        button.SetActive(true);
        return button;
    }

    /// <summary>
    /// An object as the scene file has it while its references are set.
    /// </summary>
    static GameObject Inactive(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    static string Caption(PackUIController tile)
    {
        // Only the two-character "\t\n" becomes a space: "A\t\nB" prints as "A B", while a lone
        // newline stays.
        return "\"" + tile.caption.text.Replace("\t\n", " ") + "\" sign shown " + tile.signSprite.enabled;
    }

    /// <summary>
    /// Sets a serialized field, private ones included, as the scene file does.
    /// </summary>
    static void Serialize(object component, string field, object value)
    {
        // With these flags GetField finds private fields declared on the component's own class and
        // public inherited ones, but not a base class's private fields. A wrong name yields null
        // and SetValue then throws.
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
    }
}
