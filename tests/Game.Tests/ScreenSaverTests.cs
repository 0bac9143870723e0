/*
 * Checks the MainScene screen saver: idle frames are counted, a key press or mouse move restarts
 * the count, and while the saver is on the cursor is hidden and its Default child moves.
 */
using UnityEngine;
using Xunit;

public class ScreenSaverTests
{
    [Fact]
    public void TheSaverStartsAfterEighteenHundredIdleFramesAndStopsOnInput()
    {
        Desk.Load("MainScene");
        GameObject saver = Desk.Go("Canvas/ScreenSaver");
        RectTransform bouncer = (RectTransform)Desk.Go("Canvas/ScreenSaver/Default").transform;
        EngineHost.Run(29f);
        // The frame after the space press plus 1800 more leave the saver off; the next frame is
        // expected to start it.
        EngineHost.PressKey(KeyCode.Space);
        EngineHost.Frame();
        for (int i = 0; i < 1800; i++)
        {
            EngineHost.Frame();
        }
        Assert.False(saver.activeSelf);
        EngineHost.Frame();
        Assert.True(saver.activeSelf && !Cursor.visible);
        Assert.True(Desk.Go("Canvas/ScreenSaver/Default").activeSelf);
        EngineHost.Run(1f);
        Assert.Equal(new Vector2(180, -120), bouncer.anchoredPosition);
        EngineHost.mousePosition = new Vector3(1, 2, 0);
        EngineHost.Frame();
        Assert.False(saver.activeSelf);
        Assert.True(Cursor.visible);

        // GameIsClear.isClear is static and shared with other tests, so it is set back to false at
        // the end.
        GameIsClear.isClear = true;
        saver.SetActive(true);
        Assert.True(Desk.Go("Canvas/ScreenSaver/Clear").activeSelf);
        Assert.False(Desk.Go("Canvas/ScreenSaver/Default").activeSelf);
        GameIsClear.isClear = false;
    }
}
