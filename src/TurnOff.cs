/*
 * Shuts the desktop down. It destroys any browser, stops this component's coroutines and
 * BlueScreen's ErrorFever, and plays the shutdown clip once. EndDesktop then hides the icons,
 * start menu, taskbars and glitch field at once, the right-click field and wallpaper 3 s later,
 * and loads TitleScene after 1 s more.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TurnOff : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public GameObject taskBar;
    public GameObject startMenu;
    public GameObject taskBar2;
    public GameObject negaPogiField;
    public GameObject rightClickField;
    public GameObject shortcut;
    public GameObject wallPaper;

    private GameObject browser;
    private BlueScreen blueScreen;

    // Start is called before the first frame update
    void Start()
    {
        blueScreen = GetComponent<BlueScreen>();
    }

    // ゲームを終わらせる
    public void TurnOffGame()
    {
        // Unity's Transform converts to false when Find returns nothing.
        if (transform.Find("Browser(Clone)"))
        {
            browser = transform.Find("Browser(Clone)").gameObject;
            Destroy(browser);
        }

        // Stops an earlier EndDesktop, so a repeated call does not run two countdowns at once.
        StopAllCoroutines();
        blueScreen.StopBlueScreen();
        audioSource.Stop();
        audioSource.loop = false;
        audioSource.PlayOneShot(audioClip);

        StartCoroutine(EndDesktop());
    }

    IEnumerator EndDesktop()
    {
        // これで全部見えなくなる
        shortcut.SetActive(false);
        startMenu.SetActive(false);
        taskBar.SetActive(false);
        taskBar2.SetActive(false);
        negaPogiField.SetActive(false);

        yield return new WaitForSeconds(3f);

        rightClickField.SetActive(false);
        wallPaper.SetActive(false);
        
        yield return new WaitForSeconds(1f);

        SceneManager.LoadScene("TitleScene");
    }
}
