/*
 * Shrinks and lifts the object it is on while ads are enabled, and restores it when ads are turned
 * off. Init captures the original scale, picks scaleFactor from the screen aspect ratio and
 * subscribes to OnAdChanged once. OnEnable and each OnAdChanged call CheckAdAndScaleIfNeed, and
 * OnDestroy unsubscribes.
 */
using UnityEngine;
using EscapeEngine;

public class UISizeWithAdController : MonoBehaviour
{
    private enum ObjectScaleState
    {
        state_NotScaled = 0,
        state_Scaled,
    }


    [SerializeField]
    private Vector3 scaleVector = new Vector3(0.9f, 0.9f, 0.9f);

    [SerializeField]
    private float scaleDY = 50.0f;//It is half of MoPub banner height

    /// <summary>
    /// Tracks whether the shift is applied, so each scale-up is matched by a single scale-down and
    /// repeated events do not move the object twice.
    /// </summary>
    private ObjectScaleState scaleState;

    /// <summary>
    /// Stays 1.0 when the aspect ratio matches none of the four proportions.
    /// </summary>
    private float scaleFactor = 1.0f;
    private GameObject scaleObject;

    private Vector3 baseScale;
    private bool wasInit;

    private GameManager manager;

    #region Screen proportions

    //---------------------------------------------
    private float scaleProportion1 = 1.3f;
    private float scaleProportion2 = 1.5f;
    private float scaleProportion3 = 1.6f;
    private float scaleProportion4 = 1.7f;

    //---------------------------------------------
    #endregion

    void Start()
    {
        Init();
    }

    void OnDestroy()
    {
        if (manager != null && !manager.Equals(null))
            manager.OnAdChanged -= CheckAdAndScaleIfNeed;
    }

    void OnEnable()
    {
        Init();
        CheckAdAndScaleIfNeed();
    }

    private void Init()
    {
        if (wasInit)
            return;

        scaleObject = gameObject;
        manager = MonoSingleton<GameManager>.Instance;
        baseScale = scaleObject.transform.localScale;
        scaleState = ObjectScaleState.state_NotScaled;

        SetScreenProportions();

        manager.OnAdChanged += CheckAdAndScaleIfNeed;
        wasInit = true;
    }
    

    void CheckAdAndScaleIfNeed()
    {
        if (manager.bIsAdsEnabled && scaleState == ObjectScaleState.state_NotScaled)
        {
            scaleObject.transform.localScale = scaleVector* scaleFactor;
            // With scaleDY 50 and scaleFactor 1.20, the object moves up 60 units and scales to
            // 1.08; turning ads off moves it down the same 60 units.
            scaleObject.transform.localPosition = scaleObject.transform.localPosition + Vector3.up * scaleDY * scaleFactor;
            scaleState = ObjectScaleState.state_Scaled;
        }
        else if (!manager.bIsAdsEnabled && scaleState == ObjectScaleState.state_Scaled)
        {
            scaleObject.transform.localScale = baseScale;
            scaleObject.transform.localPosition = scaleObject.transform.localPosition + Vector3.down * scaleDY * scaleFactor;
            scaleState = ObjectScaleState.state_NotScaled;
        }
    }

    void SetScreenProportions()
    {
        // A 1024x768 screen gives 1.333, within 0.08 of 1.3, so scaleFactor is 1.20. Checks run in
        // order, so the first match wins where ranges overlap, for example 1.52 to 1.58 for the
        // 1.5 and 1.6 proportions.
        float currentRes = (float)Screen.width / Screen.height;

        if (Mathf.Abs(currentRes - scaleProportion1) <= 0.08f)
        {
            scaleFactor = 1.20f;
        }
        else if (Mathf.Abs(currentRes - scaleProportion2) <= 0.08f)
        {
            scaleFactor = 1.15f;
        }
        else if (Mathf.Abs(currentRes - scaleProportion3) <= 0.08f)
        {
            scaleFactor = 1.05f;
        }
        else if (Mathf.Abs(currentRes - scaleProportion4) <= 0.08f)
        {
            scaleFactor = 1.00f;
        }
    }
}
