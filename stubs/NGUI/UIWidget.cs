// Plain stand-in for NGUI's widgets (UIWidget, UILabel, UISprite, UITexture), written for this project from its callers in src/.
using UnityEngine;

/// <summary>Base of everything NGUI draws: a colour and a size in pixels. Nothing is drawn here.</summary>
public class UIWidget : MonoBehaviour
{
    [SerializeField] private Color mColor = Color.white;
    [SerializeField] private int mWidth = 100;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    public int width
    {
        get { return mWidth; }
        set { mWidth = value; }
    }

    /// <summary>The texture the widget shows; only UITexture keeps one.</summary>
    public virtual Texture mainTexture
    {
        get { return null; }
        set { }
    }
}

/// <summary>A text label; text starts as "".</summary>
public class UILabel : UIWidget
{
    [SerializeField] private string mText = "";

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }
}

public class UISprite : UIWidget
{
}

public class UITexture : UIWidget
{
    [SerializeField] private Texture mTexture;

    public override Texture mainTexture
    {
        get { return mTexture; }
        set { mTexture = value; }
    }
}
