// Stand-in for NGUI (Tasharen's UI plug-in): UILabel, a text widget that keeps its text and alpha and draws nothing.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
    public float alpha = 1f;
}
