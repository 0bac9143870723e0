/*
 * Hides off and plays a sound, then a coroutine waits until the AudioSource stops before calling
 * IsNight.MidNight on the root, starting the video, showing the RawImage, updating the cursor and
 * enabling the separately assigned myEventTrigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;

public class CRTErrorEvent : OtherEvent
{
    public GameObject off;
    public RawImage rawImage;
    public MyEventTrigger myEventTrigger;

    public AudioClip audioClip;
    public AudioSource audioSource;

    public VideoPlayer videoPlayer;

    public CRTCursorTexture crtcursorTexture;

    public delegate void functionType();
    public override void Event()
    {
        off.SetActive(false);
        audioSource.PlayOneShot(audioClip);
        // Cancels an earlier pending wait, so only the latest callback runs.
        StopAllCoroutines();
        StartCoroutine(Checking(delegate{
            transform.root.gameObject.GetComponent<IsNight>().MidNight();
            videoPlayer.Play();
            rawImage.enabled = true;
            crtcursorTexture.ChangeTexture();
            myEventTrigger.enabled = true;
        }));
        // The coroutine belongs to this component, so it keeps running after the trigger on this
        // object is destroyed.
        Destroy(GetComponent<MyEventTrigger>());
    }
    // SE終了を待ってから処理するメソッド
    // このメソッドを使うことで処理で呼んだ分だけメソッドを増やさなくて済む
    IEnumerator Checking(functionType callback)
    {
        do
        {
            // The do-while waits at least one fixed step before checking isPlaying. Any other clip
            // on the same source also delays the callback.
            yield return new WaitForFixedUpdate();
        }
        while (audioSource.isPlaying);

        callback();
    }
}
