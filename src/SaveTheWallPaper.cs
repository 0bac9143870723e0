/*
 * At Start, a cleared game shows clearSprite and ignores any saved wallpaper. Otherwise it
 * restores the sprite that RightClickMenuEvent.Background saved; if none is saved, the default
 * stays.
 */
using UnityEngine;
using UnityEngine.UI;

public class SaveTheWallPaper : MonoBehaviour
{
    public Image wallpaper;
    public Sprite wallpaperSprite;
    public Sprite clearSprite;

    // Start is called before the first frame update
    void Start()
    {
        if (GameIsClear.isClear)
        {
            wallpaper.sprite = clearSprite;
            return;
        }

        if(StaticData.wallpaperSprite != null)
        {
            wallpaperSprite = StaticData.wallpaperSprite;
            wallpaper.sprite = wallpaperSprite;
        }
    }
}
