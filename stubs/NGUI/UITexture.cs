// Stand-in for NGUI (Tasharen's UI plug-in): UITexture, a texture widget that keeps its state and draws nothing.
using UnityEngine;

public class UITexture : MonoBehaviour
{
    public Texture mainTexture;
    public float alpha = 1f;
    public int depth;
    public int width = 100;
    public int height = 100;

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }
}
