/*
 * Shows the texture and name currently held in the dropper field. Picking a new texture plays a
 * sound, remembers the texture for GetDropperTexture2D and passes it to AllObjectOnOff so a
 * matching object can be marked found.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeDropper : MonoBehaviour
{
    private GameObject dropperField;
    public Texture2D defaultDropper;
    public Image dropperFieldImage;
    private Texture2D saveTexture2D;
    public Text dropperFieldText;

    public AudioClip dropperSound;
    private AudioSource audioSource;

    private AllObjectOnOff allObjectOnOff;
    // Start is called before the first frame update
    void Start()
    {
        dropperField = transform.Find("Panel/DropperField").gameObject;
        audioSource = GetComponent<AudioSource>();
        // The sprite covers the whole texture with its pivot at the bottom-left corner; the
        // default texture is saved so GetDropperTexture2D has a value before any pick.
        dropperFieldImage.sprite = Sprite.Create(defaultDropper, new Rect(0, 0, defaultDropper.width, defaultDropper.height), Vector2.zero);
        saveTexture2D = dropperFieldImage.sprite.texture;
        allObjectOnOff = GetComponent<AllObjectOnOff>();
    }
    public void ChangeDropperImage(Texture2D texture)
    {
        audioSource.PlayOneShot(dropperSound);
        saveTexture2D = texture;
        // Notified before the sprite changes; AllObjectOnOff ignores it while its panel is off.
        allObjectOnOff.OpenTheObjectEnable(texture);
        dropperFieldImage.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
    }
    public void ChangeDropperText(string objName)
    {
        dropperFieldText.text = objName;
    }
    public Texture2D GetDropperTexture2D()
    {
        return saveTexture2D;
    }
    public string GetDropperText()
    {
        return dropperFieldText.text;
    }
}
