/*
 * When filled, plays a click and starts the four rotating images and the background color change.
 * It then swaps the old smile for the new one and removes this object's MyEventTrigger component.
 */
using UnityEngine;
using UnityEngine.UI;

public class WindFillEvent : FillEvent
{
    public RotateImage pro1;
    public RotateImage pro2;
    public RotateImage pro3;
    public RotateImage pro4;
    public ChangeColor back;
    public GameObject oldSmile;
    public GameObject newSmile;
    public AudioClip clickSound;

    AudioSource audioSource;
    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    public override void Fill()
    {
        audioSource.PlayOneShot(clickSound);
        pro1.StartRotate();
        pro2.StartRotate();
        pro3.StartRotate();
        pro4.StartRotate();
        back.StartColorChange();
        oldSmile.SetActive(false);
        newSmile.SetActive(true);

        Destroy(GetComponent<MyEventTrigger>());
    }
}
