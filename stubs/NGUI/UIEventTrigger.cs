// Stand-in for NGUI (Tasharen's UI plug-in): UIEventTrigger, the component that forwards a widget's touch events;
// the game only holds a reference to it.
using UnityEngine;

public class UIEventTrigger : MonoBehaviour
{
}
