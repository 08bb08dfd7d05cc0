using UnityEngine;

public class AdsToggler : MonoBehaviour
{
    /// <summary>
    /// Script used to toggle off ads.
    /// </summary>

    void Awake()
    {
        // Needs GameProgress on this same GameObject, or this throws NullReferenceException.
        GetComponent<GameProgress>().DisableAds();
    }
}
