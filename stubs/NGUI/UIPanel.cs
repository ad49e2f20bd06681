// Stand-in for NGUI (Tasharen's UI plug-in): UIPanel, the panel that holds widgets; keeps its depth and draws nothing.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public int depth;
}
