/*
 * Drives the taskbar tab for the single browser. StartTab and EndTab show or hide the tab. tabOpen
 * records whether the browser is in front. TabOpen makes the browser the last sibling, which draws
 * it on top, and shows the open sprite; TabClose makes it the first sibling, behind everything,
 * and shows the closed sprite. TabOpenOrClose switches between the two only while the tab is
 * active.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TabControl : MonoBehaviour
{
    public GameObject tab;
    public Text tabText;
    GameObject browser;

    private bool tabOpen;
    public Sprite tabOpenSprite;
    public Sprite tabCloseSprite;
    public Image tabImage;

    // タブを有効化する
    public void StartTab()
    {
        tabOpen = true;
        tab.SetActive(true);
    }

    // タブを無効化する
    public void EndTab()
    {
        tabOpen = false;
        tab.SetActive(false);
    }

    // 題名を変える
    public void ChangeName(string name)
    {
        // Names longer than seven characters are cut to seven plus " …", so "Internet Explorer"
        // becomes "Interne …".
        if (name.Length > 7)
        {
            name = name.Remove(7);
            name += " …";
        }
        tabText.GetComponent<Text>().text = name;
    }

    // ブラウザが下にある時は上げ
    public void TabOpenOrClose()
    {
        // ページが無くちゃダメだよ
        if (!tab.activeSelf)
        {
            return;
        }

        // Looked up again on every toggle, because an earlier browser may have been destroyed and
        // replaced.
        browser = transform.Find("Browser(Clone)").gameObject;

        if (tabOpen)
        {
            TabClose();
        }
        else
        {
            TabOpen();
        }
    }

    // タブを開く
    public void TabOpen()
    {
        // Also true when the cached browser has been destroyed, so a replacement is found by name.
        if (browser == null)
        {
            browser = transform.Find("Browser(Clone)").gameObject;
        }

        browser.transform.SetAsLastSibling();
        tabImage.sprite = tabOpenSprite;
        tabOpen = true;
    }

    // タブを閉じる
    public void TabClose()
    {
        if (browser == null)
        {
            browser = transform.Find("Browser(Clone)").gameObject;
        }

        browser.transform.SetAsFirstSibling();
        tabImage.sprite = tabCloseSprite;
        tabOpen = false;
    }
}
