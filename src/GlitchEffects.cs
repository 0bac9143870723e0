using UnityEngine;

/// <summary>
/// Starts the glitch animation if the desktop was already at midnight when it loaded.
/// </summary>
public class GlitchEffects : MonoBehaviour
{
    public Animator glitchAnimator;
    private GameObject canvas;

    // Start is called before the first frame update
    void Start()
    {
        canvas = transform.root.gameObject;
        // Needs IsNight.Start to have run first, since that is where isNight is set.
        if (canvas.GetComponent<IsNight>().isNight)
        {
            NightEffect();
        }
    }

    // 夜になる
    void NightEffect()
    {
        glitchAnimator.enabled = true;
    }
}
