using UnityEngine;

/// <summary>
/// Component single instance: the first one to wake becomes Instance, a later one destroys its
/// own object, and Instance is cleared when the live one is destroyed.
/// </summary>
public class SingletonComponent<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance;

    protected virtual void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Object.DestroyImmediate(gameObject);
            return;
        }
        Instance = this as T;
    }

    protected virtual void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }
}
