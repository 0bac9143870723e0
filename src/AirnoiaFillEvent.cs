/*
 * When filled, plays a one-shot clip, enables the flash Animator and destroys this object's
 * MyEventTrigger. Start reads the root canvas's AllObjectEnabled flag, and only when it is false
 * does it look up Browser(Clone) so that Fill can call its AllObjectOnOff.On.
 */
using UnityEngine;

public class AirnoiaFillEvent : FillEvent
{
    public AudioSource audioSource;
    public AudioClip audioClip;
    public Animator flash;

    private GameObject canvas;
    private GameObject browser;

    private bool allObjectEnable;
    // Start is called before the first frame update
    void Start()
    {
        canvas = transform.root.gameObject;
        // The flag is read once in Start, so Fill does not see later changes to it.
        allObjectEnable = canvas.GetComponent<AllObjectEnabled>().isEnable;
        if(!allObjectEnable)
        {
            browser = canvas.transform.Find("Browser(Clone)").gameObject;
        }
    }

    public override void Fill()
    {
        audioSource.PlayOneShot(audioClip);
        if(!allObjectEnable)
        {
            browser.GetComponent<AllObjectOnOff>().On();
        }
        flash.enabled = true;
        Destroy(GetComponent<MyEventTrigger>());
    }
}
