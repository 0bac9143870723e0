/*
 * On its event, plays a clip, enables the dark Animator and destroys this object's MyEventTrigger.
 */
using UnityEngine;

public class FinalAirnoiaLinkEvent : OtherEvent
{
    public AudioSource audioSource;
    public AudioClip audioClip;
    public Animator dark;
    public override void Event()
    {
        audioSource.PlayOneShot(audioClip);
        dark.enabled = true;
        Destroy(GetComponent<MyEventTrigger>());
    }
}
