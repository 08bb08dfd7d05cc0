// Stand-in for the interstitial ad network's holder object: ads are not rebuilt here.
using UnityEngine;

public class helper : MonoBehaviour
{
    public GameObject vgha;
}
