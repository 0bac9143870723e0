/*
 * Each event plays a clip and shows the smile object. Update counts frames down and hides the
 * smile when the count reaches zero.
 */
using UnityEngine;

public class Shika : OtherEvent
{
    public AudioClip audioClip;
    public GameObject smile;
    AudioSource audioSource;
    int count = 0;
    readonly int countMax = 180;

    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    public override void Event()
    {
        audioSource.PlayOneShot(audioClip);
        smile.SetActive(true);
        // A new event restarts the countdown. At the 60 fps that WindowSize targets, 180 frames is
        // about three seconds.
        count = countMax;
    }

    private void Update()
    {
        if(count > 0)
        {
            count--;

            if(count == 0)
            {
                smile.SetActive(false);
            }
        }
    }
}
