// Stand-in for NGUI (Tasharen's UI plug-in): UISprite, a sprite widget that keeps its state and draws nothing.
using UnityEngine;

public class UISprite : MonoBehaviour
{
    public string spriteName;
    public int width = 100;
    public int height = 100;
    float mFillAmount = 1f;

    /// <summary>The filled part of the sprite, kept between 0 and 1 as NGUI does.</summary>
    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); }
    }

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }
}
