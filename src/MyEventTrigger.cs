/*
 * Type decides what a left click on this UI object does. Link passes linkID to BackAndForward then
 * PageTransition, and Dropper stores an image and path in the shared ChangeDropper. Fill compares
 * that stored path with dropPath and calls FillEvent.Fill or opens an error window, OtherEvent
 * calls OtherEvent.Event, and Select only resets. A right click opens RightClickMenu. Hovering
 * sets a per-type cursor and status text and can swap the sprite; exit and OnDisable restore them.
 * SetUp caches everything from the EventSystem object and Browser(Clone), so it must run before
 * pointer events.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class MyEventTrigger : MonoBehaviour, IPointerDownHandler, IPointerEnterHandler, IPointerExitHandler
{
    public enum EventType
    {
        Link,
        Dropper,
        Fill,
        Select,
        OtherEvent,
    }

    public EventType Type;
    /// <summary>
    /// When true, a click reapplies the hover cursor through OnPointerEnter instead of restoring
    /// the default through OnPointerExit; Select restores the default either way.
    /// </summary>
    public bool clickedCursorImageKeep;
    /// <summary>
    /// Enables sprite swapping on hover; SetUp then needs an Image on this object.
    /// </summary>
    public bool mouseOver;
    public Sprite mouseOverTexture;
    public int linkID;
    /// <summary>
    /// For Dropper, the path stored on click and shown as status; for Fill, the string the stored
    /// dropper text must equal for Fill to run.
    /// </summary>
    public string dropPath;
    public Texture2D dropperImg;
    private ChangeDropper changeDropper;
    public FillEvent fillEvent;
    public OtherEvent otherEvent;
    private OpenMessageWindow openMessageWindow;
    /// <summary>
    /// Status text for Fill and OtherEvent, and the second quoted name in the mismatch message.
    /// </summary>
    public string objectName;
    private const string title = "Attach Error";
    private const string message_ = "'\nオブジェクト属性が一致していません。取得ファイルまたは添付先が間違っています。";
    /// <summary>
    /// Built once in SetUp, so later changes to objectName are not reflected until SetUp runs
    /// again.
    /// </summary>
    private string message;

    private Image thisObjectImage;
    private Sprite thisObjectSprite;

    private Texture2D defaultTexture;
    private Texture2D cursorTexture;
    /// <summary>
    /// Hotspot for cursorTexture: replaced for Dropper, recomputed for Fill on every hover.
    /// </summary>
    private Vector2 hotSpot = new Vector2(8, 8);
    private Vector2 defaultHotSpot = new Vector2(8, 8);
    private Vector2 dropperHotSpot = new Vector2(8, 24);//タブレット

    private GameObject ev;
    private MouseTextures mt;
    private GameObject browser;
    /// <summary>
    /// Status text shown on hover; null skips the update.
    /// </summary>
    private string status;

    private RightClickMenu rightClickMenu;
    // Start is called before the first frame update
    void Start()
    {
        SetUp();
    }

    /// <summary>
    /// Running it again recomputes cursor, hotspot, status and message from the current fields.
    /// </summary>
    public void SetUp()
    {
        if (mouseOver)
        {
            thisObjectImage = GetComponent<Image>();
            // Captured once and restored on exit, so the Image must show its resting sprite when
            // SetUp runs.
            thisObjectSprite = thisObjectImage.sprite;
        }

        // GameObject.Find returns null without an active object named EventSystem, and the next
        // line would then throw.
        ev = GameObject.Find("EventSystem");
        mt = ev.GetComponent<MouseTextures>();
        defaultTexture = mt.textureCursor;

        // Overwrites any inspector values with the components on this object, or null when absent;
        // Fill and OtherEvent types need the matching component here.
        fillEvent = GetComponent<FillEvent>();
        otherEvent = GetComponent<OtherEvent>();
        openMessageWindow = ev.GetComponent<OpenMessageWindow>();

        browser = transform.root.gameObject.transform.Find("Browser(Clone)").gameObject;
        changeDropper = browser.GetComponent<ChangeDropper>();
        rightClickMenu = transform.root.gameObject.GetComponent<RightClickMenu>();
        switch (Type)
            {
            case EventType.Link:
                //リンク先
                cursorTexture = mt.textureFinger;
                status = browser.GetComponent<PageTransition>().GetPageURL(linkID);
                break;
            case EventType.Dropper:
                //メッセージオブジェクト
                cursorTexture = mt.textureDropper;
                status = dropPath;
                hotSpot = dropperHotSpot;
                break;
            case EventType.Fill:
                //アタッチ
                cursorTexture = changeDropper.GetDropperTexture2D();
                status = objectName;
                SetFillHotSpot();
                break;
            case EventType.Select:
                //サブミット
                cursorTexture = mt.textureSelect;
                status = null;
                break;
            case EventType.OtherEvent:
                //独自の設定
                cursorTexture = mt.textureFinger;
                status = objectName;
                break;
            default:
                Debug.Log("ムム！？");
                break;
        }
        // Used in OnPointerDown as quote, dropper text, quote, then this. E.g. dropper text A and
        // objectName B give 'A' と 'B' followed by the line break and the mismatch sentence.
        message = " と '" + objectName + message_;
    }

    /// <summary>
    /// A texture named cursor_object_finger gets (26,8); any other is centred with integer
    /// division, e.g. 64 by 48 gives (32,24) and 33 wide gives x 16.
    /// </summary>
    void SetFillHotSpot()
    {
        if(cursorTexture.name == "cursor_object_finger")
        {
            hotSpot = new Vector2(26, 8);
            return;
        }
        hotSpot = new Vector2(cursorTexture.width / 2, cursorTexture.height / 2);
    }

    /// <summary>
    /// Passing null to the enter and exit handlers is fine because they ignore eventData. A right
    /// click returns before the Type switch, so it never triggers an action.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        //右クリックメニュー
        if (eventData.button == PointerEventData.InputButton.Right)
        {
            rightClickMenu.OpenMenu();
            return;
        }
        //アクションの結果
        switch (Type)
        {
            case EventType.Link:
                //リンク先
                if(clickedCursorImageKeep)
                {
                    OnPointerEnter(null);
                }
                else
                {
                    OnPointerExit(null);
                }
                browser.GetComponent<BackAndForward>().NewLinkID(linkID);
                // NewLinkID is called before PageSelecterID, matching AutoPageTransDefault.
                browser.GetComponent<PageTransition>().PageSelecterID(linkID);
                break;
            case EventType.Dropper:
                //メッセージオブジェクト
                if (clickedCursorImageKeep)
                {
                    OnPointerEnter(null);
                }
                else
                {
                    OnPointerExit(null);
                }

                // Stored on the shared ChangeDropper, so a later Fill click on any trigger
                // compares against this path.
                changeDropper.ChangeDropperImage(dropperImg);
                changeDropper.ChangeDropperText(dropPath);

                break;
            case EventType.Fill:
                //アタッチ
                if (clickedCursorImageKeep)
                {
                    OnPointerEnter(null);
                }
                else
                {
                    OnPointerExit(null);
                }
                string dropperText = changeDropper.GetDropperText();
                // Exact ordinal string equality: case or whitespace differences count as a
                // mismatch.
                if (dropperText == dropPath)
                {
                    fillEvent.Fill();
                }
                else
                {
                    // Opens the window at (0,0), then replaces its title and text.
                    openMessageWindow.InstantiateMessageWindow(new Vector2(0, 0));
                    openMessageWindow.ChangeMessage(title, "'" + dropperText + "'" + message);
                }
                break;
            case EventType.OtherEvent:
                //独自の設定
                if (clickedCursorImageKeep)
                {
                    OnPointerEnter(null);
                }
                else
                {
                    OnPointerExit(null);
                }
                otherEvent.Event();
                break;
            // Select and any unlisted Type just reset the cursor, status and sprite.
            case EventType.Select:
            default:
                //サブミット
                OnPointerExit(null);
                break;
        }
    }

    /// <summary>
    /// Fill rereads the dropper texture and hotspot on each hover, because Dropper clicks elsewhere
    /// change them.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (Type == EventType.Fill)
        {
            cursorTexture = changeDropper.GetDropperTexture2D();
            SetFillHotSpot();
        }
        Cursor.SetCursor(cursorTexture, hotSpot, CursorMode.ForceSoftware);
        // Select leaves status null, so hovering it does not touch the status text.
        if (status != null)
        {
            browser.GetComponent<ChangeStatusText>().ChangeText(status);
        }
        if (mouseOver)
        {
            thisObjectImage.sprite = mouseOverTexture;
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        Cursor.SetCursor(defaultTexture, defaultHotSpot, CursorMode.Auto);
        // browser stays null until SetUp runs, and OnDisable can fire before Start has run.
        if (browser != null)
        {
            browser.GetComponent<ChangeStatusText>().InitText();
        }
        if(mouseOver)
        {
            thisObjectImage.sprite = thisObjectSprite;
        }
    }

    /// <summary>
    /// Destroying or disabling the object also resets the cursor and status, so a hover cursor does
    /// not outlive the object.
    /// </summary>
    void OnDisable()
    {
        OnPointerExit(null);
    }
}
