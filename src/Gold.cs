/*
 * Adds to the Gold total in PlayerPrefs, where an unset key counts as 0.
 */
using UnityEngine;

public class Gold : MonoBehaviour
{
    public void Add(int amount)
    {
        PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + amount);
    }
}
