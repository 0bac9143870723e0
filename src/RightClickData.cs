/*
 * Holds the address field and the wallpaper sprite of the page now shown. WallPaperPage saves its
 * sprite when it starts or is enabled and clears it when disabled, so GetWallPaper is null when no
 * such page is active.
 */
using UnityEngine;
using UnityEngine.UI;

public class RightClickData : MonoBehaviour
{
    public InputField inputField;
    public Sprite wallpaper;

    /// <summary>
    /// Only sets the address text; no page is loaded.
    /// </summary>
    public void ChangeURLText(string url)
    {
        inputField.text = url;
    }
    public void SaveWallPaper(Sprite texture)
    {
        wallpaper = texture;
    }
    public void InitWallPaper()
    {
        wallpaper = null;
    }
    public Sprite GetWallPaper()
    {
        if (wallpaper == null) return null;
        return wallpaper;
    }
}
