// Stand-in for Control Freak (touch controls plug-in): TouchController, which holds the on-screen sticks and zones.
// Their state is what the host set on them (see TouchStick); nothing is drawn.
using UnityEngine;

public class TouchController : MonoBehaviour
{
    public TouchStick[] sticks;
    public TouchZone[] touchZones;

    /// <summary>False after DisableController until EnableController.</summary>
    public bool controllerEnabled { get; private set; } = true;

    public TouchStick GetStick(int id) { return sticks[id]; }
    public TouchZone GetZone(int id) { return touchZones[id]; }

    public void EnableController() { controllerEnabled = true; }

    /// <summary>Disables the controller and releases its sticks, as the plug-in does.</summary>
    public void DisableController()
    {
        controllerEnabled = false;
        foreach (TouchStick stick in sticks)
        {
            stick.pressed = false;
            stick.vec = Vector2.zero;
        }
    }

    public void DrawControllerGUI() { }
}
