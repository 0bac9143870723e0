/*
 * Starts and stops the inspector-assigned AudioSource through two public methods.
 */
using UnityEngine;

public class AudioPlayer : MonoBehaviour
{
    public AudioSource audioSource;

    public void AudioPlay()
    {
        audioSource.Play();
    }

    public void AudioStop()
    {
        audioSource.Stop();
    }
}
