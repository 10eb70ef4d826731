/*
 * Shows or hides the adBanerBG sprite to match GameManager's bIsAdsEnabled flag. It re-checks each
 * time the panel is enabled and whenever GameManager raises OnAdChanged. Init subscribes only
 * once, guarded by wasInit, because OnEnable can run before Start; OnDestroy unsubscribes.
 */
using UnityEngine;
using EscapeEngine;

public class AdPanelController : MonoBehaviour
{   
    [SerializeField]
    private UISprite adBanerBG;

    private GameManager manager;
    private bool wasInit;

    void Start()
    {
        Init();
    }

    void OnEnable()
    {
        Init();
        UpdateAdState();
    }

    void OnDestroy()
    {
        if (manager != null && !manager.Equals(null))
            manager.OnAdChanged -= UpdateAdState;
    }
    
    private void Init()
    {
        if (wasInit)
            return;

        manager = MonoSingleton<GameManager>.Instance;
        manager.OnAdChanged += UpdateAdState;

        wasInit = true;
    }
    
    void UpdateAdState()
    {
        // When ads are on, the anchor is moved before the sprite is enabled. When ads are off, the
        // anchors are updated while the sprite is still enabled and only then disabled.
        if (MonoSingleton<GameManager>.Instance.bIsAdsEnabled)
        {
            adBanerBG.topAnchor.absolute = 100;

            adBanerBG.enabled = true;
            adBanerBG.UpdateAnchors();
        }
        else
        {
            adBanerBG.topAnchor.absolute = -3;

            adBanerBG.UpdateAnchors();

            adBanerBG.enabled = false;
        }
    }
}
