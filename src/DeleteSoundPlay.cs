/*
 * Plays the assigned clip once through the AudioSource on the root object of the hierarchy. Play
 * needs Start to have run first, because the source is looked up there.
 */
using UnityEngine;

public class DeleteSoundPlay : MonoBehaviour
{
    private GameObject canvas;
    private AudioSource audioSource;
    public AudioClip audioClip;

    // Start is called before the first frame update
    void Start()
    {
        canvas             = transform.root.gameObject;
        audioSource        = canvas.GetComponent<AudioSource>();
    }

    public void Play()
    {
        audioSource.PlayOneShot(audioClip);
    }
}
