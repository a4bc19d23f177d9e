using UnityEngine;

public class Settings : MonoBehaviour
{

    /// <summary>
    /// Это GooglePlay
    /// </summary>
	public bool isGooglePlay = true;

    /// <summary>
    /// Это Amazon
    /// </summary>
	public bool isAmazon;

    /// <summary>
    /// Это Yandex
    /// </summary>
	public bool isYandex;

    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
}
