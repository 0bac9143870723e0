/*
 * Resets shared game state on demand and the first time this starts. It plays a sound, hides the
 * menus and clears the clipboard and static data. It then refreshes the clear display and shows
 * the menus again after four seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ResetData : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip audioClip;

    public GameObject startMenu;

    public GameObject youkoso;

    public IsClearCheck isClearCheck;

    private void Start()
    {
        if (!StaticData.start)
        {
            Reset();
        }
        // This is set after the check, so a later Start skips the automatic reset while the flag
        // stays true.
        StaticData.start = true;
    }

    public void Reset()
    {
        StartCoroutine(ResetCoroutine());
    }

    IEnumerator ResetCoroutine()
    {
        audioSource.Stop();
        audioSource.PlayOneShot(audioClip);
        startMenu.SetActive(false);
        youkoso.SetActive(false);
        GUIUtility.systemCopyBuffer = "";

        StaticData.Init();
        GameIsClear.Reset();
        isClearCheck.Check();
        yield return new WaitForSeconds(4);
        startMenu.SetActive(true);
        youkoso.SetActive(true);
    }
}
