using UnityEngine;

/// <summary>
/// PlayOneShot lets repeated clicks overlap the voice instead of restarting it.
/// </summary>
public class Bear : OtherEvent
{
    public AudioClip voice;

    public Animator animator;

    AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    public override void Event()
    {
        audioSource.PlayOneShot(voice);
        animator.SetTrigger("MouthTrigger");
    }
}
