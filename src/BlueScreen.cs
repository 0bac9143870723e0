/*
 * Runs the ending sequence. GameEnd looks up the message-window opener on the EventSystem, this
 * object's AudioSource and ScreenSaver, and the spawned browser. It turns the screen saver off and
 * starts ErrorFever, which spawns error windows faster and faster. ScreenShot then freezes the
 * current frame onto blueScreenField and runs a callback that stops all sound, plays the beep and
 * starts TheEnd. TheEnd shows a blue screen, then black, types the end text, restores the cursor,
 * sets GameIsClear and loads TitleScene. StopBlueScreen can cut this short, but only before
 * ScreenShot has been started.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BlueScreen : MonoBehaviour
{
    /// <summary>
    /// Typed onto endText one character every 0.1 s by TheEnd, newlines included.
    /// </summary>
    private string end = "THANK YOU FOR PLAYING\n\n餓史シャチの幸";

    AudioSource audioSource;
    public AudioClip audioClip;    // BGM
    public AudioClip beepSound;    // 最後のビープ音
    ScreenSaver screenSaver;
    GameObject browser;

    public GameObject negaPogiField;
    public GameObject blueScreenField;
    public GameObject cursorImage;
    private Texture2D texture;
    private Image blueScreenFieldImage;
    public GameObject blueScreenText;
    public Text endText;

    public Texture2D cursor;
    private Vector2 hotSpot = new Vector2(8, 8);

    GameObject ev;
    OpenMessageWindow openMessageWindow;

    /// <summary>
    /// Holds only the ErrorFever coroutine; ScreenShot and TheEnd are started separately and are
    /// not tracked here.
    /// </summary>
    private Coroutine coroutine;

    // Start is called before the first frame update
    void Start()
    {

    }

    // ブルースクリーンストップ
    // 外部からだけ呼ぶ
    public void StopBlueScreen()
    {
        // Null when GameEnd has never run, so there is nothing to stop.
        if (coroutine == null)
        {
            return;
        }

        // Stops ErrorFever only; a ScreenShot or TheEnd coroutine that is already running keeps
        // going.
        StopCoroutine(coroutine);
    }

    // エンドスタート
    public void GameEnd()
    {
        ev = GameObject.Find("EventSystem");
        openMessageWindow = ev.GetComponent<OpenMessageWindow>();

        audioSource = GetComponent<AudioSource>();
        screenSaver = GetComponent<ScreenSaver>();
        screenSaver.cantScreenSaver = true;
        // GameEnd needs a child named Browser(Clone); without one, .gameObject is read on a null
        // Transform and throws.
        browser = transform.Find("Browser(Clone)").gameObject;

        coroutine = StartCoroutine(ErrorFever());
    }

    // エラーが通知される
    IEnumerator ErrorFever()
    {
        yield return new WaitForSeconds(1.5f);

        // The first error window appears at anchored position (0, 0).
        errorWindow(0, 0);

        yield return new WaitForSeconds(2.0f);

        // 固定の場所
        for (int i = 0; i < 8; i++)
        {
            float errorX = UnityEngine.Random.Range(-100f, 100f);
            float errorY = UnityEngine.Random.Range(-100f, 100f);
            errorWindow(errorX, errorY);

            yield return new WaitForSeconds(0.5f);
        }

        // ランダムな場所
        for (int i = 0; i < 50; i++)
        {
            // These are integer Range overloads with an exclusive maximum, so a 1024-wide screen
            // gives x from -512 to 511.
            float errorX = UnityEngine.Random.Range(-Screen.width / 2, Screen.width / 2);
            float errorY = UnityEngine.Random.Range(-Screen.height / 2, Screen.height / 2);
            errorWindow(errorX, errorY);

            yield return new WaitForSeconds(0.1f);
        }

        // スクリーンショットして終わり
        StartCoroutine(ScreenShot(() => {
            // ブルースクリーン
            blueScreenField.SetActive(true);

            // カーソル非表示
            Cursor.visible = false;
            negaPogiField.SetActive(false);

            // Moved to last sibling so the frozen screenshot draws above every other sibling,
            // including the error windows.
            blueScreenField.GetComponent<RectTransform>().SetAsLastSibling();

            audioSource.Stop();
            if (browser != null)
            {
                // The browser's HDD sound has its own AudioSource, so stopping this object's
                // source does not silence it.
                browser.transform.Find("HDDSound").gameObject.GetComponent<AudioSource>().Stop();
            }

            audioSource.clip = beepSound;
            audioSource.Play();

            StartCoroutine(TheEnd());
        }));
    }

    // エラーウィンドウを開く
    void errorWindow(float x, float y)
    {
        openMessageWindow.InstantiateMessageWindow(new Vector2(x, y));
        openMessageWindow.ChangeMessage("餓史シャチの幸", "");
        openMessageWindow.Gashiko();
    }

    // スクショいろいろ
    IEnumerator ScreenShot(System.Action action)
    {
        // ReadPixels must run after rendering has finished, otherwise the frame could be captured
        // incomplete.
        yield return new WaitForEndOfFrame();

        Vector2 pos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        // The real cursor is hidden in the callback, so a cursor image is placed at the mouse
        // position to stay visible in the frozen picture.
        cursorImage.GetComponent<RectTransform>().anchoredPosition = pos;

        blueScreenFieldImage = blueScreenField.GetComponent<Image>();

        // 現在表示されているゲーム画面のスクリーンショットを作成
        texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);
        // Copies the whole screen from the active render target into the texture; Apply uploads
        // the pixels so the sprite can show them.
        texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0, true);
        texture.Apply();
        blueScreenFieldImage.sprite = Sprite.Create(texture,
                                                    new Rect(0, 0, texture.width, texture.height),
                                                    Vector2.zero);

        cursorImage.GetComponent<Image>().sprite = Sprite.Create(cursor,
                                                                new Rect(0, 0, cursor.width, cursor.height),
                                                                Vector2.zero);

        // Runs only after the capture and both sprites are ready, so the blue field never appears
        // empty.
        action();
    }

    // おわり
    IEnumerator TheEnd()
    {
        yield return new WaitForSeconds(4f);

        audioSource.Stop();
        cursorImage.SetActive(false);

        // The sprite is removed so the Image shows only its flat colour.
        blueScreenFieldImage.sprite = null;

        // 青のスクリーンにする
        blueScreenFieldImage.color = new Color(0f, 0f, 0.5019608f, 1.0f);       // rgb 0 0 128
        blueScreenText.SetActive(true);

        yield return new WaitForSeconds(5.0f);

        // 次は真っ暗
        blueScreenFieldImage.color = Color.black;
        blueScreenText.SetActive(false);


        yield return new WaitForSeconds(3.0f);

        audioSource.PlayOneShot(audioClip);

        for (int i = 0; i < end.Length; i++)
        {
            endText.text += end[i];

            yield return new WaitForSeconds(0.1f);
        }

        yield return new WaitForSeconds(6f);

        // カーソルを戻す
        Cursor.visible = true;
        Cursor.SetCursor(cursor, hotSpot, CursorMode.Auto);

        // やり直すのに使う
        GameIsClear.isClear = true;

        // Called just before the scene load; GameIsClear.isClear is a static field, so it stays
        // set across the load.
        StaticData.Init();

        SceneManager.LoadScene("TitleScene");
    }

    private void OnDisable()
    {
        // Releases the screenshot texture created in ScreenShot, which would otherwise not be
        // freed when this object goes away.
        Destroy(texture);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
