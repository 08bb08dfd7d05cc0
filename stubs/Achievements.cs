// Stand-in for the platform's achievements service: not rebuilt here, it only logs.
using UnityEngine;

public class Achievements : MonoBehaviour
{
    public void OnLevelComplete()
    {
        Debug.Log("Achievements: level complete");
    }
}
