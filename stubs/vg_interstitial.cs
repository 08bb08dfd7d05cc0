// Stand-in for the interstitial ad network: ads are not rebuilt here, it only logs.
using UnityEngine;

public class vg_interstitial : MonoBehaviour
{
    public void ShowBanner()
    {
        Debug.Log("Interstitial ad shown");
    }
}
