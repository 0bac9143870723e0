/*
 * Detects idle time by counting frames. A key press, mouse movement or scroll resets the count and
 * hides the saver. After more than 1800 idle Updates, the saver object is shown on top and the
 * cursor is hidden. Setting cantScreenSaver, as BlueScreen does, skips all of this, so the saver
 * keeps whatever state it had.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenSaver : MonoBehaviour
{
    public GameObject screenSaver;

    public Texture2D cursorTexture;
    public Texture2D noneTexture;
    private Vector2 hotSpot = new Vector2(8, 8);

    public bool cantScreenSaver;

    private int count;
    /// <summary>
    /// Counts 1800 Update calls rather than seconds, so the real delay depends on the frame rate.
    /// </summary>
    private const int minute = 30 * 60;

    private Vector3 mousePos;
    private bool screenSaverOn;

    // Start is called before the first frame update
    void Start()
    {
        mousePos = Input.mousePosition;
    }

    // Update is called once per frame
    void Update()
    {
        if (cantScreenSaver)
        {
            return;
        }

        // Compared against the position stored at the end of the previous Update.
        if (Input.anyKeyDown || mousePos != Input.mousePosition || Input.mouseScrollDelta.y != 0)
        {
            // カウントをリセット
            count = 0;

            if (screenSaverOn)
            {
                // スクリーンセーバーを終了
                ScreenSaverOff();
            }
        }
        else
        {
            count += 1;
            // !screenSaverOn keeps ScreenSaverOn from re-running on every idle frame.
            if (count > minute && !screenSaverOn)
            {
                // スクリーンセーバースタート
                ScreenSaverOn();
            }
        }

        // マウスの位置を記録
        mousePos = Input.mousePosition;
    }

    // スクリーンセーバーを終了
    private void ScreenSaverOff()
    {
        screenSaver.SetActive(false);
        screenSaverOn = false;
        Cursor.visible = true;
    }

    // スクリーンセーバースタート
    private void ScreenSaverOn()
    {
        screenSaver.SetActive(true);
        screenSaverOn = true;
        Cursor.visible = false;
        // Raised to last sibling so it covers the rest of the desktop.
        screenSaver.transform.SetAsLastSibling();
    }
}
