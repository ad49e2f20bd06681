/*
 * Serializable holder of six GameObject and two Animator references, editable in the Unity
 * Inspector.
 */
using UnityEngine;

[System.Serializable]
public class WorldSelection {
    public GameObject green;
    public GameObject buttons;
    public GameObject welcome;
    public GameObject w1;
    public GameObject w2;
    public GameObject bonusLevel;
    public Animator world1;
    public Animator world2;
}
