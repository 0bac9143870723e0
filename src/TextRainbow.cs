/*
 * Colours a row of texts from a rainbow palette and shifts the colours one text along every second
 * frame, so the bands appear to move.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextRainbow : MonoBehaviour
{
    public UnityEngine.UI.Text[] texts;
    public Color[] rainbow = new Color[7];

    private Color tmpColor;

    private int count;
    private const int countMax = 100;

    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < texts.Length; i++)
        {
            // Text i gets rainbow[i mod palette length]; with 7 colours, the eighth text repeats
            // the first.
            texts[i].color = rainbow[i % (rainbow.Length)];
        }
    }

    // Update is called once per frame
    void Update()
    {
        // count wraps from 101 to 0, so the even counts 100 and 0 come on consecutive frames and
        // shift twice in a row.
        if (count % 2 == 0)
        {
            tmpColor = texts[0].color;
            for (int i = 0; i < texts.Length; i++)
            {
                if (i + 1 < texts.Length)
                {
                    texts[i].color = texts[i + 1].color;
                }
                else
                {
                    // Each text takes its right neighbour's colour and the last takes the saved
                    // first colour; red, green, blue become green, blue, red.
                    texts[texts.Length - 1].color = tmpColor;
                }
            }
        }

        count++;
        if (count > countMax)
        {
            count = 0;
        }
    }
}
