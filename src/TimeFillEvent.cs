/*
 * Fill finds an object at a fixed child path under the browser's Scroll View and calls its
 * ChangeNight.Change. It then switches the desktop to 20:01 through IsNight.Night, which also
 * stores the change in StaticData, and removes this object's MyEventTrigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeFillEvent : FillEvent
{
    public Text timeText;
    private GameObject shinjuku;

    public override void Fill()
    {
        // とりあえず新宿タブ内のテキスト取り壊そうか
        shinjuku = transform.root.gameObject.transform.Find("Browser(Clone)").gameObject.transform.Find("Scroll View").GetChild(0).GetChild(0).GetChild(0).gameObject;
        shinjuku.GetComponent<ChangeNight>().Change();

        // 夜に変更
        transform.root.gameObject.GetComponent<IsNight>().Night();

        Destroy(GetComponent<MyEventTrigger>()); // 時刻爆発
    }
}
