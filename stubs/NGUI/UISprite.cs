// Stand-in for NGUI (Tasharen's UI plug-in): UISprite, a sprite widget that keeps its state and draws nothing.
using UnityEngine;

public class UISprite : MonoBehaviour
{
    public string spriteName;
}
