// Stand-in for Control Freak's demo pop-up box (an instructions window); draws nothing.
using UnityEngine;

public class PopupBoxCS : MonoBehaviour
{
    /// <summary>Whether the box is shown; the game never shows it, the host may.</summary>
    public bool visible;

    public bool IsVisible() { return visible; }

    public void DrawGUI() { }
}
