// Stand-in for NGUI (Tasharen's UI plug-in): UIRoot, the root of a UI, with its virtual screen height.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public int manualHeight = 720;
}
