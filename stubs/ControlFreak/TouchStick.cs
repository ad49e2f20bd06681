// Stand-in for Control Freak (touch controls plug-in): TouchStick, an on-screen stick. The host (a test) presses it by
// setting `pressed` and `vec`; angle, tilt and direction are computed from `vec`.
using System;
using UnityEngine;

[Serializable]
public class TouchStick
{
    /// <summary>Set by the host: whether a finger holds the stick.</summary>
    public bool pressed;
    /// <summary>Set by the host: the stick's offset from its centre, x right and y up, length 1 at full tilt.</summary>
    public Vector2 vec;

    public bool Pressed() { return pressed; }

    /// <summary>Degrees clockwise from up (0 up, 90 right, 180 down, 270 left).</summary>
    public float GetAngle()
    {
        float angle = (float)Math.Atan2(vec.x, vec.y) * Mathf.Rad2Deg;
        return angle < 0f ? angle + 360f : angle;
    }

    /// <summary>How far the stick is pushed, 0 to 1.</summary>
    public float GetTilt() { return Mathf.Clamp01(vec.magnitude); }

    /// <summary>The stick's direction with length 1 (zero when centred).</summary>
    public Vector2 GetNormalizedVec() { return vec.normalized; }
}
