/*
 * Sets the UI root's manual height from the camera aspect: below 1.6 (for example 4:3, about 1.33)
 * it uses 990, otherwise 800.
 */
using UnityEngine;

public class ResizeDeviceAnchoreScript : MonoBehaviour
{
    public Camera cam;

    public UIRoot uiRoot;

    public void Start()
    {
        if (cam.aspect < 1.6f)
        {
            uiRoot.manualHeight = 990;
        }
        else
        {
            uiRoot.manualHeight = 800;
        }
    }
}
