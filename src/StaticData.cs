/*
 * Holds static game-wide flags and a wallpaper sprite that persist across scene loads; Init clears
 * all of them except start.
 */
using UnityEngine;

public static class StaticData
{
    public static bool isNight = false;
    public static bool is2001 = false;
    public static bool isAllObjectEnable = false;
    public static bool[] objects = new bool[8];
    public static Sprite wallpaperSprite;
    public static bool start = false;

    public static void Init()
    {
        isNight = false;
        is2001 = false;
        isAllObjectEnable = false;
        wallpaperSprite = null;
        // The array keeps its eight slots; only their values are reset.
        for (int i = 0; i < objects.Length; i++)
        {
            objects[i] = false;
        }
    }
}
