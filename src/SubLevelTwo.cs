/*
 * Serializable holder of three Animator references, shaped the same as SubLevelOne.
 */
using UnityEngine;

[System.Serializable]
    public class SubLevelTwo {
    public Animator levelSelect;
    public Animator levelselect_text;
    public Animator zombiecool;
}
