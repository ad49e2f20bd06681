/*
 * Creates a new GameObject with a fader component, copies the scene, colour, damping and target
 * level into it, and sets its start flag. The two overloads differ only in whether the level is
 * given as an index or as a name.
 */
using UnityEngine;
public class InitiateShader : MonoBehaviour
{
    public static float timer;

    public static void Fade(string scene, Color col, float damp, int loadLevel) // Load with index value
    {
        GameObject GO = new GameObject();
        GO.name = "Fader";
        GO.AddComponent<Fader>();
        Fader FD = GO.GetComponent<Fader>();
        FD.loadLevel = loadLevel;
        FD.fadeDamp = damp;
        FD.fadescene = scene;
        FD.fadecolor = col;
        FD.start = true;
    }

    public static void Fade(string scene, Color col, float damp, string loadLevel)  // load with name value
    {
        GameObject GO = new GameObject();
        GO.name = "Fader_Name";
        GO.AddComponent<Fader_Name>();
        Fader_Name FD = GO.GetComponent<Fader_Name>();
        FD.loadlevelname = loadLevel;
        FD.fadeDamp = damp;
        FD.fadescene = scene;
        FD.fadecolor = col;
        FD.start = true;
    }

}
