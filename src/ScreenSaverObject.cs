/*
 * Bounces this object inside the parent canvas, moving 3 units right and 2 down per Update. Each
 * axis reverses when an edge passes the canvas half-size, so the math assumes coordinates measured
 * from the canvas centre. Sizes are read once at Start.
 */
using UnityEngine;

public class ScreenSaverObject : MonoBehaviour
{
    public float speed;
    public RectTransform thisObject;
    public RectTransform parentCanvas;

    private float xMove;
    private float yMove;

    private float width;
    private float height;
    private Vector2 position;

    private float canvasWidth;
    private float canvasHeight;

    // Start is called before the first frame update
    void Start()
    {
        // 自分の諸情報
        width = thisObject.sizeDelta.x;
        height = thisObject.sizeDelta.y;
        position = thisObject.anchoredPosition;

        // キャンバスの大きさを取る
        canvasWidth = parentCanvas.sizeDelta.x;
        canvasHeight = parentCanvas.sizeDelta.y;

        xMove = 3f;
        yMove = -2f;
    }

    // Update is called once per frame
    void Update()
    {
        // 動かす
        position.x += xMove;
        position.y += yMove;

        // はみ出さないように修正する
        if (position.x + width / 2f > canvasWidth / 2f)
        {
            xMove *= -1f;
        }
        if (position.x - width / 2f < -canvasWidth / 2f)
        {
            xMove *= -1f;
        }
        if (position.y + height / 2f > canvasHeight / 2f)
        {
            yMove *= -1f;
        }
        if (position.y - height / 2f < -canvasHeight / 2f)
        {
            yMove *= -1f;
        }

        // 位置を反映
        thisObject.anchoredPosition = position;
    }
}
