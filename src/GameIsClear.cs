/*
 * Static clear flag that survives scene loads; BlueScreen sets it.
 */
using UnityEngine;

public class GameIsClear
{
    public static bool isClear;

    public static void Reset()
    {
        isClear = false;
    }
}
