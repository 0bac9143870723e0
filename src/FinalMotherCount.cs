/*
 * Shows finalCount in countText. Each CountOne lowers it, and only the call that reaches exactly 0
 * turns the text red and activates finalDoor.
 */
using UnityEngine;
using UnityEngine.UI;

public class FinalMotherCount : MonoBehaviour
{
    public Text countText;
    public int finalCount;
    public GameObject finalDoor;
    // Start is called before the first frame update
    void Start()
    {
        countText.text = finalCount.ToString();
    }

    public void CountOne()
    {
        finalCount--;
        countText.text = finalCount.ToString();
        if (finalCount == 0)
        {
            countText.color = Color.red;
            finalDoor.SetActive(true);
        }
    }
}
