// Stand-in for NGUI (Tasharen's UI plug-in): UIButton, a tappable button that keeps its enabled state and colour.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public bool isEnabled = true;
    public Color disabledColor = Color.gray;
}
