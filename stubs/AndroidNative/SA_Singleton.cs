// Stand-in for the Android native plug-in: SA_Singleton<T>, the base of its manager components. The first use of
// Instance finds the component in the scene or makes a GameObject for it, kept across scene loads.
using UnityEngine;

public abstract class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    static T _instance;

    public static T instance { get { return Instance; } }

    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<T>();
                if (_instance == null)
                {
                    GameObject go = new GameObject(typeof(T).FullName);
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<T>();
                }
            }
            return _instance;
        }
    }

    /// <summary>True while no live instance exists (never made, or destroyed).</summary>
    public static bool IsDestroyed { get { return _instance == null; } }
}
