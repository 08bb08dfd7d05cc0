/*
 * Death mutes the engine source when engineOn is false and unmutes it otherwise.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public AudioSource _engineSound;

    public void Death(bool engineOn)
    {
        _engineSound.mute = !engineOn;
    }
}
