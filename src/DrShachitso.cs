/*
 * Plays six voice clips in turn, one per event, and animates the mouth while each clip plays. A
 * coroutine triggers the end animation once playback stops. After the sixth clip, the crt object
 * is switched on.
 */
using System.Collections;
using UnityEngine;

public class DrShachitso : OtherEvent
{
    public delegate void functionType();

    public AudioClip[] voices = new AudioClip[6];

    public Animator animator;

    public GameObject crt;

    int count = 0;

    /// <summary>
    /// Index of the last clip, so voices needs at least countMax + 1 = 6 entries.
    /// </summary>
    readonly int countMax = 5;

    bool lastVoice = false;

    AudioSource audioSource;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    public override void Event()
    {
        audioSource.PlayOneShot(voices[count]);
        animator.SetTrigger("MouthTrigger");
        if (lastVoice)
        {
            crt.SetActive(true);
        }

        // This runs after the play above. Calls 1–5 play clips 0–4; call 6 plays clip 5, sets
        // lastVoice and wraps count to 0, so crt first appears when that clip ends.
        if (count == countMax)
        {
            lastVoice = true;
        }

        count++;
        if(count > countMax)
        {
            count = 0;
        }


        // Cancels any earlier wait, so only the newest clip's end fires EndTrigger.
        StopAllCoroutines();
        StartCoroutine(
            Checking(
                new functionType(() =>
                {
                    animator.SetTrigger("EndTrigger");
                    if (lastVoice)
                    {
                        crt.SetActive(true);
                    }
                }
                )));
    }

    IEnumerator Checking(functionType callback)
    {
        do
        {
            // The loop yields at least once before it tests isPlaying.
            yield return new WaitForFixedUpdate();
        } while (audioSource.isPlaying);


        callback();
    }
}
