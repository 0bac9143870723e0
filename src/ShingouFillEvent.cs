/*
 * When filled, plays a signal sound, switches all seven signal images to the aoshingou sprite and
 * reveals monalisa. It then removes this object's MyEventTrigger component.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShingouFillEvent : FillEvent
{
    public Image shingou1;
    public Image shingou2;
    public Image shingou3;
    public Image shingou4;
    public Image shingou5;
    public Image shingou6;
    public Image shingou7;

    public Sprite aoshingou;

    public GameObject monalisa;

    public AudioClip signalSound;

    AudioSource audioSource;
    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }


    public override void Fill()
    {
        audioSource.PlayOneShot(signalSound);

        shingou1.sprite = aoshingou;
        shingou2.sprite = aoshingou;
        shingou3.sprite = aoshingou;
        shingou4.sprite = aoshingou;
        shingou5.sprite = aoshingou;
        shingou6.sprite = aoshingou;
        shingou7.sprite = aoshingou;

        monalisa.SetActive(true);

        // Unity defers Destroy to the end of the frame, so the method completes first.
        Destroy(GetComponent<MyEventTrigger>());
    }
}
