// Stand-in for NGUI, Unity's UI toolkit: the widgets' fields that the game's scripts set. Nothing
// is drawn, so anchors and panels have no layout to refresh.
using UnityEngine;

public class UIRect : MonoBehaviour
{
    /// <summary>
    /// A class, as in NGUI: a change to what topAnchor returns is the widget's own.
    /// </summary>
    public class AnchorPoint
    {
        public int absolute;
    }

    public AnchorPoint topAnchor = new AnchorPoint();

    public void UpdateAnchors()
    {
    }
}

public class UIWidget : UIRect
{
    public Color color = Color.white;
    public int width;
    public int height;
}

public class UISprite : UIWidget
{
    public string spriteName;
}

public class UILabel : UIWidget
{
    public string text;
}

public class UIPanel : UIRect
{
    public void Update()
    {
    }
}

public class UIRoot : MonoBehaviour
{
    public enum Scaling
    {
        PixelPerfect,
        FixedSize
    }

    public Scaling scalingStyle;
    public int manualHeight;
    public int minimumHeight;
    public int maximumHeight;
}
