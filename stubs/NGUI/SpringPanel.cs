// Stand-in for NGUI (Tasharen's UI plug-in): SpringPanel, which springs a panel's local position toward a target over
// the next frames (in real time, as NGUI does), then stops there.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
    public Vector3 target;
    public float strength = 10f;

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.enabled = true;
        return sp;
    }

    void Update()
    {
        Vector3 after = Vector3.Lerp(transform.localPosition, target, 1f - (float)System.Math.Exp(-strength * Time.unscaledDeltaTime));
        if ((after - target).sqrMagnitude < 0.01f)
        {
            after = target;
            enabled = false;
        }
        transform.localPosition = after;
    }
}
