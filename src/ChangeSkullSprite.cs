/*
 * Each Event call plays a sound and advances the skull sprite and background colour one step.
 * After the fifth step it shows a linked object and removes its own event trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeSkullSprite : OtherEvent
{
    public Image background;
    public Image skull;
    public Sprite[] sprites = new Sprite[5];
    public Color[] colors = new Color[5];
    public GameObject linkObject;
    public AudioClip audioClip;
    public AudioSource audioSource;

    private int count;
    private const int countMax = 4;

    public override void Event()
    {
        audioSource.PlayOneShot(audioClip);
        background.color = colors[count];
        skull.sprite = sprites[count];
        count++;

        // Indexes 0 to 4 are used, so this is true right after the fifth call; the trigger is sent
        // a pointer exit before it is destroyed.
        if (count > countMax)
        {
            linkObject.SetActive(true);
            GetComponent<MyEventTrigger>().OnPointerExit(null);
            Destroy(GetComponent<MyEventTrigger>());
        }
    }
}
