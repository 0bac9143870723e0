/*
 * Plays audioClip[id] once on audioSource; id must index the array or AudioPlay throws.
 */
using UnityEngine;

public class AudioController : MonoBehaviour
{
    public AudioClip[] audioClip = new AudioClip[2];
    public AudioSource audioSource;
    public int id;
    public void AudioPlay()
    {
        audioSource.PlayOneShot(audioClip[id]);
    }
}
