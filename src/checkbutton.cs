using UnityEngine;

/// <summary>
/// Only logs when clicked.
/// </summary>
public class checkbutton : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {
        Debug.Log("HEY");
    }
}
