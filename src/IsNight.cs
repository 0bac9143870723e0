/*
 * Restores the desktop's time-of-day look from StaticData when the scene starts. Night and
 * MidNight also write their flags back to StaticData, so the same state returns after a scene
 * reload. If both flags are set, MidNight runs after Night, so the clock ends up showing 00:00.
 */
using UnityEngine;
using UnityEngine.UI;

public class IsNight : MonoBehaviour
{
    public bool isNight;
    public bool is2001;
    public GameObject negaPogiField;
    public Text timeText;
    public Image wallpaper;
    public Material negaMaterial;

    public AudioClip nightSound;
    private AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {
        // Fetched before MidNight can run, because MidNight plays through this source.
        audioSource = GetComponent<AudioSource>();

        if (StaticData.is2001)
        {
            Night();
        }
        else
        {
            timeText.text = "12:00";
            is2001 = false;
        }

        if (StaticData.isNight)
        {
            MidNight();
        }
        else
        {
            isNight = false;
        }
    }

    // 夜になる
    public void Night()
    {
        is2001 = true;
        StaticData.is2001 = true;
        timeText.text = "20:01";
    }

    // MidNight
    public void MidNight()
    {
        audioSource.clip = nightSound;
        audioSource.Play();

        isNight = true;
        StaticData.isNight = true;
        timeText.text = "00:00";
        wallpaper.material = negaMaterial;
        // Makes the NegaPogiGlitch flashes possible on this field.
        negaPogiField.SetActive(true);
    }
}
