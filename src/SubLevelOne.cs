/*
 * Serializable holder of three Animator references, editable in the Unity Inspector.
 */
using UnityEngine;

[System.Serializable]
public class SubLevelOne {
    public Animator levelSelect;
    public Animator levelselect_text;
    public Animator zombiecool;
}
