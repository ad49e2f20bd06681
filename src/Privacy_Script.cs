/*
 * Gives four public methods, and each one opens a fixed web page through Application.OpenURL.
 */
using UnityEngine;

public class Privacy_Script : MonoBehaviour {

	public void OpenPrivacyPolicy()
	{
		Application.OpenURL("http://studio.example/privacy-policy/");
	}

	public void OpenEula()
	{
		Application.OpenURL("http://studio.example/eula/");
	}

	public void OpenSupport()
	{
		Application.OpenURL("http://studio.example/support/");
	}

	public void OpenZaltaVio()
	{
		Application.OpenURL("http://studio.example");
	}
}
