/*
 * Swaps a day object for a night object at startup when the root's IsNight component reports night
 * or is2001; CheckNight is public so other scripts can ask the same question.
 */
using UnityEngine;

public class ChangeNight : MonoBehaviour
{
    public GameObject hiru;
    public GameObject yoru;

    void Start()
    {
        if (CheckNight())
        {
            Change();
        }
    }

    public bool CheckNight()
    {
        // The is2001 flag alone is enough to count as night.
        if (transform.root.gameObject.GetComponent<IsNight>().is2001)
        {
            return true;
        }

        if (transform.root.gameObject.GetComponent<IsNight>().isNight)
        {
            return true;
        }

        return false;
    }

    public void Change()
    {
        hiru.SetActive(false);
        yoru.SetActive(true);
    }
}
