using UnityEngine;

/// <summary>
/// The main menu's exit page. The back key on the home page (BackToHome 0) sets exitPage; this
/// script then shows the exit prompt and sets BackToHome to -1, so the next back key calls
/// cancel. Yes quits the application.
/// </summary>
public class XmlTest : MonoBehaviour
{
    public GameObject ExitPage;

    public static bool exitPage;
    /// <summary>
    /// True while the exit prompt is up; the shop page pushes its 3D preview camera away so the
    /// models do not cover the prompt.
    /// </summary>
    public static bool Escap_pressed;

    void Start()
    {
        // Statics keep their values across scene loads, so the menu always opens without the prompt.
        exitPage = false;
        Escap_pressed = false;
    }

    void Update()
    {
        if (exitPage)
        {
            // BackToHome is set once when the prompt opens, so the next back key cancels it.
            if (!Escap_pressed)
            {
                MenuPage_Script.BackToHome = -1;
                Escap_pressed = true;
            }
            ExitPage.SetActive(true);
            ExitPage.transform.localPosition = Vector3.Lerp(ExitPage.transform.localPosition, new Vector3(0, 0, 0), 5 * Time.deltaTime);
        }
        else
        {
            Escap_pressed = false;
            ExitPage.SetActive(false);
            ExitPage.transform.localPosition = Vector3.Lerp(ExitPage.transform.localPosition, new Vector3(0, 800, 0), 5 * Time.deltaTime);
        }
    }

    public void Yes()
    {
        Application.Quit();
    }

    public void cancel()
    {
        exitPage = false;
        Escap_pressed = false;
        MenuPage_Script.BackToHome = 0;
    }
}
