/*
 * Same sequence as CRTErrorEvent without the midnight switch: off is hidden and a sound plays.
 * Once the AudioSource stops, the video starts, the RawImage appears, the cursor updates and the
 * assigned myEventTrigger is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;

public class CRTFillEvent : FillEvent
{
    public GameObject off;
    public RawImage rawImage;
    public MyEventTrigger myEventTrigger;

    public AudioClip audioClip;
    public AudioSource audioSource;

    public VideoPlayer videoPlayer;

    public CRTCursorTexture crtcursorTexture;

    public delegate void functionType();
    public override void Fill()
    {
        off.SetActive(false);
        audioSource.PlayOneShot(audioClip);
        // Stops an earlier wait so a repeat Fill does not run the callback twice.
        StopAllCoroutines();
        StartCoroutine(Checking(delegate { 
            videoPlayer.Play();
            rawImage.enabled = true;
            crtcursorTexture.ChangeTexture();
            myEventTrigger.enabled = true;
            }));
        Destroy(GetComponent<MyEventTrigger>());
    }
    // SE終了を待ってから処理するメソッド
    // このメソッドを使うことで処理で呼んだ分だけメソッドを増やさなくて済む
    IEnumerator Checking(functionType callback)
    {
        do
        {
            // Always waits one fixed step before polling, then polls each step while the source is
            // playing.
            yield return new WaitForFixedUpdate();
        }
        while(audioSource.isPlaying);

        callback();
    }
}
