/*
 * The final fill plays a clip, resizes this object to 148 by 96, shows gashikoSmile, removes its
 * trigger and calls BlueScreen.GameEnd on the root. Start caches the components this uses, so it
 * must run before Fill.
 */
using UnityEngine;
using UnityEngine.UI;

public class LastFillEvent : FillEvent
{
    private GameObject canvas;
    public AudioSource audioSource;
    public AudioClip audioClip;
    public Sprite gashikoSmile;
    private RectTransform rectTransform;
    private Image image;
    // Start is called before the first frame update
    void Start()
    {
        canvas = transform.root.gameObject;
        rectTransform = GetComponent<RectTransform>();
        image = GetComponent<Image>();
    }

    public override void Fill()
    {
        audioSource.PlayOneShot(audioClip);
        rectTransform.sizeDelta = new Vector2(148, 96);
        image.sprite = gashikoSmile;
        Destroy(GetComponent<MyEventTrigger>());
        canvas.GetComponent<BlueScreen>().GameEnd();
    }
}
