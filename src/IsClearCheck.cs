/*
 * Shows either the plain or the smiling character and sets the name label to match, based on the
 * shared GameIsClear.isClear flag. It runs at start and again when ResetData calls Check.
 */
using UnityEngine;
using UnityEngine.UI;

public class IsClearCheck : MonoBehaviour
{
    public GameObject gashiko;
    public GameObject smileGashiko;
    public Text userName;
    // Start is called before the first frame update
    void Start()
    {
        Check();
    }

    public void Check()
    {
        if (GameIsClear.isClear)
        {
            gashiko.SetActive(false);
            smileGashiko.SetActive(true);
            userName.text = "Smile Gashiko";
        }
        else
        {
            gashiko.SetActive(true);
            smileGashiko.SetActive(false);
            userName.text = "Gashiko";
        }
    }
}
