using UnityEngine;

/// <summary>
/// Animators of the title page (tap-to-play text, title, background), grouped as one section in
/// the inspector; InstAnimator copies them into its statics.
/// </summary>
[System.Serializable]
public class MainMenu {
    public Animator tapplay;
    public Animator title;
    public Animator bg;
}
