/*
 * Tests that the level, walkthrough, bonus-pack and play-all cell controllers set their mask
 * colour, sign sprite and caption for each state. Each test builds inactive objects through
 * SceneTest.Build, attaches a controller and the sprites or labels a scene would wire in, drives
 * the controller's state setter and then checks the result. AssertMask checks a mask and its sign
 * together. PackTile builds a bonus-pack tile and calls Start on it, so its caption reflects the
 * pack's open state at that moment.
 */
using EscapeEngine;
using EscapeEngine.UILogic;
using UnityEngine;
using Xunit;

public class CellTests : SceneTest
{
    /// <summary>
    /// Expected mask colours per state, shared by level and walkthrough cells; channels are written
    /// as byte values over 255 with a separate alpha.
    /// </summary>
    private static readonly Color completeColor = new Color(73f / 255f, 106f / 255f, 35f / 255f, 0.6f);
    /// <summary>
    /// Open cells get a fully transparent mask, alpha 0, so the cell shows unshaded.
    /// </summary>
    private static readonly Color openColor = new Color(1f, 1f, 1f, 0f);
    private static readonly Color closeColor = new Color(133f / 255f, 133f / 255f, 133f / 255f, 0.7f);
    private static readonly Color lockColor = new Color(38f / 255f, 34f / 255f, 116f / 255f, 0.5f);

    [Fact]
    public void LevelCellShowsEachStatesMaskAndSign()
    {
        // Controller and sprites share one object because only the assigned references matter to
        // the controller.
        GameObject cell = Build("LevelCell");
        LevelUIController level = cell.AddComponent<LevelUIController>();
        level.maskSprite = cell.AddComponent<UISprite>();
        level.maskSignSprite = cell.AddComponent<UISprite>();

        // States are switched complete, open, close, lock in turn, so each call must also undo the
        // last one, e.g. the complete sign has to be disabled again for open.
        level.SetLevelState(UILevelState.level_Complete);
        AssertMask(level.maskSprite, level.maskSignSprite, completeColor, "sign_complete");
        level.SetLevelState(UILevelState.level_Open);
        AssertMask(level.maskSprite, level.maskSignSprite, openColor, null);
        level.SetLevelState(UILevelState.level_Close);
        AssertMask(level.maskSprite, level.maskSignSprite, closeColor, null);
        level.SetLevelState(UILevelState.level_Lock);
        AssertMask(level.maskSprite, level.maskSignSprite, lockColor, "sign_lock");
    }

    [Fact]
    public void WalkthroughCellShowsEachStatesMaskAndSigns()
    {
        GameObject cell = Build("WalkthroughCell");
        WalkthroughsUIController walkthrough = cell.AddComponent<WalkthroughsUIController>();
        walkthrough.maskSprite = cell.AddComponent<UISprite>();
        walkthrough.maskSignSprite = cell.AddComponent<UISprite>();
        walkthrough.additionalSign = cell.AddComponent<UISprite>();

        walkthrough.SetWalkthroughsState(UIWalkthroughsState.walkthroughs_Lock);
        AssertMask(walkthrough.maskSprite, walkthrough.maskSignSprite, lockColor, "sign_lock");
        // The additional sign is hidden only in the lock state; close and complete show it.
        Assert.False(walkthrough.additionalSign.enabled);
        walkthrough.SetWalkthroughsState(UIWalkthroughsState.walkthroughs_Close);
        AssertMask(walkthrough.maskSprite, walkthrough.maskSignSprite, closeColor, null);
        Assert.True(walkthrough.additionalSign.enabled);
        walkthrough.SetWalkthroughsState(UIWalkthroughsState.walkthroughs_Open);
        AssertMask(walkthrough.maskSprite, walkthrough.maskSignSprite, openColor, null);
        walkthrough.SetWalkthroughsState(UIWalkthroughsState.walkthroughs_Complete);
        AssertMask(walkthrough.maskSprite, walkthrough.maskSignSprite, completeColor, "sign_complete");
        Assert.True(walkthrough.additionalSign.enabled);
    }

    [Fact]
    public void BonusPackTileIsLockedUntilItsOwnPackOpens()
    {
        // A locked tile has a white caption naming its pack, a transparent black mask and no sign.
        PackUIController pack1 = PackTile(PurchaseIDType.Pack1);
        Assert.Equal("UNLOCK BONUS\t\n PACK 1", pack1.caption.text);
        Assert.Equal(Color.white, pack1.caption.color);
        Assert.Equal(new Color(0f, 0f, 0f, 0f), pack1.mask.color);
        Assert.False(pack1.signSprite.enabled);
        Assert.Equal("UNLOCK BONUS\t\n PACK 2", PackTile(PurchaseIDType.Pack2).caption.text);

        // Only a test opens a bonus pack: the purchase flow is not in this code.
        PackConfigManager.Instance.GetPackByIndex(1).IsPackOpen = true;
        // A new tile is built because the caption is read in Start; opening index 1 purchases
        // Pack1 only, as the Pack2 caption below stays locked.
        PackUIController bought = PackTile(PurchaseIDType.Pack1);
        Assert.Equal("PURCHASED", bought.caption.text);
        Assert.Equal(new Color(1f, 0.87058824f, 0f, 1f), bought.caption.color);
        Assert.Equal(new Color(1f, 0.87058824f, 0f, 0.3f), bought.mask.color);
        Assert.True(bought.signSprite.enabled);
        Assert.Equal("UNLOCK BONUS\t\n PACK 2", PackTile(PurchaseIDType.Pack2).caption.text);

        // The pack manager's open flag would otherwise reach later tests, since Dispose destroys
        // only built objects and the GameManager.
        Object.Destroy(PackConfigManager.Instance.gameObject);
    }

    [Fact]
    public void PlayAllLevelsButtonKeepsItsStateAndSetsItsCaptionWhenItHasOne()
    {
        GameObject button = Build("PlayAllLevels");
        AllInPackageUIController allInPackage = button.AddComponent<AllInPackageUIController>();
        allInPackage.SetAllInPackageState(UIPackageInState.packageIn_Purchased);
        Assert.Equal(UIPackageInState.packageIn_Purchased, allInPackage.GetPackageInState());
        // With no caption label assigned, SetCaption must return without throwing.
        allInPackage.SetCaption("PLAY ALL LEVELS");

        allInPackage.caption = button.AddComponent<UILabel>();
        allInPackage.SetCaption("PLAY ALL LEVELS");
        Assert.Equal("PLAY ALL LEVELS", allInPackage.caption.text);
    }

    /// <summary>
    /// A null signName means the sign must be disabled, and its sprite name is then not checked.
    /// </summary>
    private static void AssertMask(UISprite mask, UISprite sign, Color color, string signName)
    {
        Assert.Equal(color, mask.color);
        Assert.Equal(signName != null, sign.enabled);
        if (signName != null)
            Assert.Equal(signName, sign.spriteName);
    }

    private PackUIController PackTile(PurchaseIDType purchaseType)
    {
        GameObject tile = Build("BonusPack");
        PackUIController pack = tile.AddComponent<PackUIController>();
        pack.purchaseType = purchaseType;
        pack.caption = tile.AddComponent<UILabel>();
        pack.mask = tile.AddComponent<UISprite>();
        pack.signSprite = tile.AddComponent<UISprite>();
        tile.SetActive(true);
        tile.SendMessage("Start");
        return pack;
    }
}
