/*
 * On every enable, shows exactly one of the two images, chosen by GameIsClear.isClear.
 */
using UnityEngine;

public class ScreenSaverClear : MonoBehaviour
{
    public GameObject imageDefault;
    public GameObject imageClear;

    private void OnEnable()
    {
        if (GameIsClear.isClear)
        {
            imageDefault.SetActive(false);
            imageClear.SetActive(true);
        }
        else
        {
            imageDefault.SetActive(true);
            imageClear.SetActive(false);
        }
    }
}
