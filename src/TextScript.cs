/*
 * Types textData's text into text, up to speed characters per Update. Each newline grows the text
 * rect by one font size, and when it gets within four lines of the canvas bottom, the canvas grows
 * too and the browser scrolls down. Reaching the end inside a frame's batch triggers one more
 * scroll.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextScript : MonoBehaviour
{
    public RectTransform canvas;
    public Text text;
    public RectTransform textRect;
    public Text textData;
    private float textSize;
    public int speed;
    private string textString;
    private int textCount;

    private GameObject browser;
    private PageTransition pageTransition;

    private Vector2 canvasSize;
    private Vector2 textHeightSize;
    // Start is called before the first frame update
    void Start()
    {
        textString = textData.text;
        text.text = "";


        browser = transform.root.gameObject.transform.Find("Browser(Clone)").gameObject;
        pageTransition = browser.GetComponent<PageTransition>();
        textSize = text.fontSize;
        canvasSize = canvas.sizeDelta;
        textHeightSize = textRect.sizeDelta;
    }

    void Update()
    {
        if (textCount >= textString.Length)
        {
            return;
        }

        for (int i = 0; i < speed;i++)
        {
            if(textCount < textString.Length)
            {
                if (textString[textCount] == '\n')
                {
                    textHeightSize.y += textSize;
                    textRect.sizeDelta = textHeightSize;
                    // E.g. font 20 and canvas 600: once the rect is taller than 600 - 80 = 520,
                    // the canvas becomes 620, and each later newline adds 20 more.
                    if (textRect.sizeDelta.y > canvasSize.y - textSize * 4)
                    {
                        canvasSize.y += textSize;
                        canvas.sizeDelta = canvasSize;

                        pageTransition.AutoScrollDown();
                    }
                }
                text.text += textString[textCount].ToString();
                textCount++;
            }
            else
            {
                pageTransition.AutoScrollDown();
                return;
            }
        }        
    }
}
