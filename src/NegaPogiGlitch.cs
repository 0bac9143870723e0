/*
 * Flashes this Image at a random size and position on a frame-count rhythm. Update counts frames,
 * and each time count reaches a multiple of fps it shows the image for showFrame frames, then
 * makes it fully transparent. count is frozen while the image is showing. With fps 60 and
 * showFrame 5, each cycle is therefore 60 hidden Updates plus 5 shown Updates.
 */
using UnityEngine;
using UnityEngine.UI;

public class NegaPogiGlitch : MonoBehaviour
{

    public int fps;
    public int showFrame;
    private const int countMax = 3600;

    public RectTransform canvas;

    public float widthMin;
    public float widthMax;
    public float heightMin;
    public float heightMax;

    private Image negapogiImage;
    private RectTransform negapogiRect;
    private Vector2 size;
    private Vector2 position;
    private Color enableColor;
    private Color disableColor;

    private int count;
    private int showCount;

    /// <summary>
    /// Colours and component references are set again on every enable; count is not reset, so the
    /// rhythm resumes where it left off.
    /// </summary>
    private void OnEnable()
    {
        enableColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        disableColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);

        size = new Vector2(0, 0);
        position = new Vector2(0, 0);
        negapogiImage = GetComponent<Image>();
        negapogiRect = GetComponent<RectTransform>();
    }

    void Update()
    {
        // まだ狂瀾が残っているとき
        if (showCount > 0)
        {
            showCount--;

            // 狂瀾が終わるとき
            if (showCount == 0)
            {
                // 見えなくする
                negapogiImage.color = disableColor;
            }
            // Returning here keeps count from advancing while the image is showing.
            return;
        }

        // 一定数カウントしたら
        count++;
        if (count % fps == 0)
        {
            showCount = showFrame;
            SetNegaPogi();
        }
    }

    // ネガポジを随時ランダムに表示する
    void SetNegaPogi()
    {

        // Raises the assigned canvas to last sibling so the flash draws above its siblings.
        canvas.SetAsLastSibling();

        // 適当にサイズと場所を決定する
        size.x = UnityEngine.Random.Range(widthMin, widthMax);
        size.y = UnityEngine.Random.Range(heightMin, heightMax);
        // Subtracting the size keeps position plus size within the screen; for example, a
        // 1024-wide screen and a 200-wide flash give x from 0 to 824.
        position.x = UnityEngine.Random.Range(0, Screen.width - size.x);
        position.y = UnityEngine.Random.Range(0, Screen.height - size.y);

        // サイズと場所を移動される
        negapogiRect.sizeDelta = size;
        negapogiRect.anchoredPosition = position;

        // 見せるようにする
        negapogiImage.color = enableColor;
    }
}
