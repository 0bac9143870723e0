/*
 * Overrides Fill to play a click, open the door, enable the exit and remove this object's
 * MyEventTrigger.
 */
using UnityEngine;

public class DoorFillEvent : FillEvent
{
    public DoorOpen doorObject;
    public GameObject exit;
    public AudioClip clickSound;
    AudioSource audioSource;

    void Start()
    {
        // Fill uses this cached AudioSource for the click.
        audioSource = GetComponent<AudioSource>();   
    }
    public override void Fill()
    {
        audioSource.PlayOneShot(clickSound);
        doorObject.StartOpen();
        exit.SetActive(true);
        Destroy(GetComponent<MyEventTrigger>());
    }
}
