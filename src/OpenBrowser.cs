/*
 * Keeps a single browser. It instantiates the prefab under the canvas only when the root has no
 * child named Browser(Clone); otherwise it asks TabControl to bring the existing one to the front.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OpenBrowser : MonoBehaviour
{
    public GameObject browser;
    public GameObject canvas;

    private TabControl tabControl;

    // Start is called before the first frame update
    void Start()
    {
        tabControl = canvas.GetComponent<TabControl>();
    }

    // ブラウザを開く
    public void InstantiateBrowser()
    {
        // Relies on the name Unity gives a clone, which is the prefab name followed by (Clone).
        if (transform.root.gameObject.transform.Find("Browser(Clone)") == null)
        {
            // Spawns at the prefab position offset by (512, 384, 0), parented to the canvas.
            Instantiate(browser, browser.transform.position + new Vector3(512, 384, 0), browser.transform.rotation, canvas.transform);
        }
        else
        {
            tabControl.TabOpen();
        }
    }
}
