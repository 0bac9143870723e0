/*
 * Each fill plays a clip through motherObject's AudioSource, which keeps playing after this object
 * is deactivated. It then fires FlashTrigger, decrements FinalMotherCount, removes its trigger and
 * deactivates itself.
 */
using UnityEngine;

public class FinalAirnoiaFillEvent : FillEvent
{
    private AudioSource audioSource;
    public AudioClip audioClip;
    public GameObject motherObject;
    public Animator flashCircle;
    // Start is called before the first frame update
    void Start()
    {
        audioSource = motherObject.GetComponent<AudioSource>();
    }

    public override void Fill()
    {
        audioSource.PlayOneShot(audioClip);
        flashCircle.SetTrigger("FlashTrigger");
        motherObject.GetComponent<FinalMotherCount>().CountOne();
        Destroy(GetComponent<MyEventTrigger>());
        gameObject.SetActive(false);
    }
}
