/*
 * Recolours a menu entry for hover and normal states. The selected state gives the background and
 * icon selectColor with white text; the default state restores the configured colours. Disabling
 * the entry returns it to the default look.
 */
using UnityEngine;
using UnityEngine.UI;


public class SelectMenu : MonoBehaviour
{

    public UnityEngine.Color defaultColor;
    public UnityEngine.Color selectColor;
    public UnityEngine.Color subNameColor;
    public UnityEngine.UI.Text mainName;
    public UnityEngine.UI.Text subName;
    public UnityEngine.UI.Image thisObj;
    public UnityEngine.UI.Image icon;

    /// <summary>
    /// Pointerが要素から外れた時に、色をデフォに変更する
    /// </summary>
    public void ChangeDefaultColor()
    {
        thisObj.color = defaultColor;
        mainName.color = UnityEngine.Color.black;

        // subName and icon are optional; entries without them skip those parts.
        if(subName != null)
        {
            subName.color = subNameColor;
        }

        if(icon != null)
        {
            icon.color = UnityEngine.Color.white;
        }
    }

    /// <summary>
    /// Pointerが要素上に入った時に、色を選択中に変更する
    /// </summary>
    public void ChangeSelectColor()
    {
        thisObj.color = selectColor;
        mainName.color = UnityEngine.Color.white;

        if(subName != null)
        {
            subName.color = UnityEngine.Color.white;
        }

        if(icon != null)
        {
            // The icon takes the same select colour as the background.
            icon.color = selectColor;
        }
    }

    /// <summary>
    /// 無効化された時も、デフォルトカラーに戻す
    /// </summary>
    public void OnDisable()
    {
        // Unity calls OnDisable when the object or component is disabled, so a menu hidden while
        // hovered comes back unhighlighted.
        ChangeDefaultColor();
    }
}
