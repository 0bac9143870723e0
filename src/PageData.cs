/*
 * Awake builds a fixed table of 40 Page entries. Each holds an id, a Resources path under Pages/,
 * a display name and a location string, and its RectTransform is loaded when the entry is built.
 * The array index equals each entry's id, so callers can look up pages by id. Awake runs before
 * any Start, so Start methods can read Pages.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Page is a struct, so assigning Pages[i] to a local copies it and changing the copy leaves the
/// table unchanged; editing Pages[i].name in place does change it.
/// </summary>
[System.Serializable]
public struct Page
{
    public int id;
    public string path;
    public string name;
    public string url;
    /// <summary>
    /// Loaded from Resources, not instantiated; null when nothing at path has a RectTransform.
    /// </summary>
    public RectTransform rect;

    /// <summary>
    /// Resources.Load runs here, so every page's asset is loaded when the table is built, not when
    /// the page is shown.
    /// </summary>
    public Page(int id,string path, string name, string url)
    {
        this.id = id;
        this.path = path;
        this.name = name;
        this.url = url;
        rect = Resources.Load(this.path, typeof(RectTransform)) as RectTransform;
    }
}
public class PageData : MonoBehaviour
{
    /// <summary>
    /// Prefix for every Resources path, e.g. Pages/HomePage for entry 1.
    /// </summary>
    private string folderPath = "Pages/";

    /// <summary>
    /// Prepended to most location strings, e.g. entry 2 is this plus door/room.html.
    /// </summary>
    private string domain = "http://www.gashishachino.sachi/";
    private Page[] pages;
    /// <summary>
    /// With a private setter, outside code can replace elements but not the array itself.
    /// </summary>
    public Page[] Pages { get { return pages; } private set { pages = value; } }

    private void Awake()
    {
        // Entries 0 to 39 are filled below; indexing with any id outside that range throws
        // IndexOutOfRangeException.
        pages = new Page[40];
        // Entry 0 is the only one with a null location.
        pages[0] = new Page(0, folderPath + "404Error", "サーバーが見つかりません", null);
        pages[1] = new Page(1, folderPath + "HomePage", "餓史シャチの幸", domain + "index.html");
        pages[2] = new Page(2, folderPath + "Door", "全知ドア", domain + "door/room.html");
        pages[3] = new Page(3, folderPath + "Moire", "moiré de allez", domain + "moire.html");
        pages[4] = new Page(4, folderPath + "Miti", "Time Change Zone", domain + "door/timechangezone.html");
        pages[5] = new Page(5, folderPath + "Wind", "HAPPY WINDMILL", domain + "happy/windmill.html");
        pages[6] = new Page(6, folderPath + "Wind2", "propeller room", domain + "happy/propeller.html");
        pages[7] = new Page(7, folderPath + "Smile", "ACID RAVE TIME", domain + "happy/rave.html");
        pages[8] = new Page(8, folderPath + "Apple", "林檎館(りんごのやかた)", domain + "apple/main.html");
        pages[9] = new Page(9, folderPath + "Apple2", "左の館", domain + "apple/left.html");
        pages[10] = new Page(10, folderPath + "Apple3", "右の館", domain + "apple/right.html");
        pages[11] = new Page(11, folderPath + "Shingou", "大深夜大交通安全教室", domain + "signals/road.html");
        pages[12] = new Page(12, folderPath + "Genshoku", "√3/4a^2", domain + "signals/ppp.html");
        pages[13] = new Page(13, folderPath + "Air", "AiRNOiA", domain + "airnoia/top.html");
        pages[14] = new Page(14, folderPath + "Voice", "Хаттфри", domain + "nohatten/opus2.html");
        pages[15] = new Page(15, folderPath + "Skull", "S", domain + "space/skull.html");
        pages[16] = new Page(16, folderPath + "Face", "今日のきもち", domain + "main/gashiko.html");
        pages[17] = new Page(17, folderPath + "Space", "LAW98SCR\"S\"", domain + "space/universe.html");
        pages[18] = new Page(18, folderPath + "RunRun", "トップページ", domain + "runrun/top.html");
        pages[19] = new Page(19, folderPath + "RunRunChara", "キャラクター", domain + "runrun/character.html");
        pages[20] = new Page(20, folderPath + "RunRunMovie", "ムービー", domain + "runrun/movie.html");
        pages[21] = new Page(21, folderPath + "RunRunSpecial", "スペシャル", domain + "runrun/spacial.html");
        pages[22] = new Page(22, folderPath + "RunRunChara1", "ジン", domain + "runrun/jyn.html");
        pages[23] = new Page(23, folderPath + "RunRunChara2", "ヴォード", domain + "runrun/vord.html");
        pages[24] = new Page(24, folderPath + "RunRunChara3", "くらＤ", domain + "runrun/klad.html");
        pages[25] = new Page(25, folderPath + "RunRunWallpaper1", "wallpaper800.bmp", domain + "runrun/wallpaper/wallpaper800.bmp");
        pages[26] = new Page(26, folderPath + "RunRunWallpaper2", "wallpaper1024.bmp", domain + "runrun/wallpaper/wallpaper1024.bmp");
        pages[27] = new Page(27, folderPath + "RunRunWallpaper3", "wallpaper1280.bmp", domain + "runrun/wallpaper/wallpaper1280.bmp");
        pages[28] = new Page(28, folderPath + "Wallpaper", "defaultwallpaper.bmp", domain + "defaultwallpaper.bmp");
        pages[29] = new Page(29, folderPath + "Finger", "第12話", domain + "runrun/movie/episode12.runrun");
        // Entries 30 and 31 share the same local file path instead of a domain-based string.
        pages[30] = new Page(30, folderPath + "LoadingWave", "LOADING", "C:\\Program Files\\GashiShachiNoSachi\\Data\\Object\\allobjectfiledata.brain");
        pages[31] = new Page(31, folderPath + "BrainData", "allobjectfiledata.brain", "C:\\Program Files\\GashiShachiNoSachi\\Data\\Object\\allobjectfiledata.brain");
        pages[32] = new Page(32, folderPath + "CRT", "ENTER THE CRT", domain + "balcony/crt.html");
        pages[33] = new Page(33, folderPath + "Magic", "Mystery Sphere", domain + "magic.html");
        pages[34] = new Page(34, folderPath + "CRTError", "00", domain + "door/zerocrt.html");
        pages[35] = new Page(35, folderPath + "Air2", "AiRNOiA CiRCLE", domain + "airnoia/circle.html");
        // Entry 36, like entry 39, carries a short string that is not built from domain.
        pages[36] = new Page(36, folderPath + "AirFinal", "???", "id000");
        pages[37] = new Page(37, folderPath + "Hidden1", "NICE TRY", domain + "nohatten/opus1.html"); 
        pages[38] = new Page(38, folderPath + "Hidden2", "第1話", domain + "runrun/movie/episode1.runrun"); 
        pages[39] = new Page(39, folderPath + "Hidden3", "サーバーが見つかりません", "clear");
    }
}
