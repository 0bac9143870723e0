/*
 * Start picks an index 0 to 3, because the int Random.Range excludes 4, and shows the matching
 * sprite and caption, so faces must hold four sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class TodayFace : MonoBehaviour
{
    public Sprite[] faces = new Sprite[4];
    private string[] texts = new string[4];
    public Image face;
    public Text text;
    // Start is called before the first frame update
    void Start()
    {
        texts[0] = "流離の街。";
        texts[1] = "マキビシの意思。";
        texts[2] = "灯火の起死。";
        texts[3] = "傀儡の民。";
        int i = Random.Range(0, 4);
        face.sprite = faces[i];
        text.text = texts[i];
    }
}
