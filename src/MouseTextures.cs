/*
 * Loads the six cursor textures from Resources at Start, which overwrites anything assigned in the
 * inspector. Because of the as cast, a field becomes null when its asset is missing or is not a
 * Texture2D.
 */
using UnityEngine;

public class MouseTextures : MonoBehaviour
{
    public Texture2D textureCursor;
    public Texture2D textureDropper;
    public Texture2D textureFinger;
    public Texture2D textureSelect;
    public Texture2D textureHour;
    public Texture2D textureHour2;

    // カーソルを画像にしたいが為の宣言
    private const string pathCursor = "Picture/mouse_cursor";
    /// <summary>
    /// Paths are relative to a Resources folder and leave out the file extension, as Resources.Load
    /// requires.
    /// </summary>
    private const string pathDropper = "Picture/mouse_dropper";
    private const string pathFinger = "Picture/mouse_finger";
    private const string pathSelect = "Picture/mouse_select";
    private const string pathHour = "Picture/mouse_hourglass";
    private const string pathHour2 = "Picture/mouse_hourglass2";

    // ゲーム開始時に呼ばれる
    void Start()
    {
        // Resourcesファイルからテクスチャを取得
        textureCursor = Resources.Load(pathCursor) as Texture2D;
        textureDropper = Resources.Load(pathDropper) as Texture2D;
        textureFinger = Resources.Load(pathFinger) as Texture2D;
        textureSelect = Resources.Load(pathSelect) as Texture2D;
        textureHour = Resources.Load(pathHour) as Texture2D;
        textureHour2 = Resources.Load(pathHour2) as Texture2D;
    }
}
