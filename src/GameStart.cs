/*
 * Runs the start sequence: it hides the menu, waits one second and plays a clip. Once that clip
 * stops playing, it loads MainScene. Two chained coroutines carry the flow, and each one calls its
 * continuation when it finishes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameStart : MonoBehaviour
{
    public delegate void functionType();

    public AudioSource audioSource;
    public AudioClip audioClip;
    public GameObject menu;


    public void Youkoso()
    {
        menu.SetActive(false);
        StartCoroutine(
            DelayMethod(1, () =>
            {

                audioSource.PlayOneShot(audioClip);
                StartCoroutine(
                    Checking(
                        new functionType(() =>
                        {
                            SceneManager.LoadScene("MainScene");
                        }
                        )));
            }));
    }


    IEnumerator DelayMethod(float waitTime, System.Action action)
    {
        yield return new WaitForSeconds(waitTime);
        action();
    }

    /// <summary>
    /// Polls on each fixed update until audioSource is silent, yielding at least once before the
    /// first test.
    /// </summary>
    IEnumerator Checking(functionType callback)
    {
        do
        {
            yield return new WaitForFixedUpdate();
        } while (audioSource.isPlaying);


        callback();
    }
}
