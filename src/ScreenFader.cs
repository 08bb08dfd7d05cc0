/*
 * Moves a canvas group's alpha toward 0 or 1 on each Update, using unscaled time so it keeps
 * fading while timeScale is 0.
 */
using UnityEngine;

public class ScreenFader : MonoBehaviour
{
    public CanvasGroup _canvasGroup;

    public float _fadeTime = 0.5f;

    private float _target;

    public bool FadingInDone
    {
        get { return _target == 1f && _canvasGroup.alpha == 1f; }
    }

    public void StartFadeIn()
    {
        _target = 1f;
    }

    public void StartFadeOut()
    {
        _target = 0f;
    }

    void Update()
    {
        float step = Time.unscaledDeltaTime / _fadeTime;
        // Clamping the target to within one step of the alpha moves it at most one step: at 0.5 s
        // and 1/60 s frames, 0 to 1 takes 30 frames and ends exactly at 1, as FadingInDone needs.
        _canvasGroup.alpha = System.Math.Clamp(_target, _canvasGroup.alpha - step, _canvasGroup.alpha + step);
    }
}
