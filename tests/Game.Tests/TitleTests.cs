/*
 * Drives the title scene through start-up, the start button, quitting and the cleared-game state,
 * and runs the whole program once by feeding Program.Main a scripted console session. StaticData
 * and GameIsClear hold static state that carries across scene loads and tests, so each test sets
 * the flags it relies on before loading.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TitleTests
{
    [Fact]
    public void PlayerStartsTheGameAndOpensTheBrowserOnItsHomePagePastTypingSlips()
    {
        // These four lines are expected to be echoed back behind "? ", with the script then
        // carrying on to the show command.
        string slips = "key A\nwait x\ntype Canvas/TaskBar abc\ncall Canvas/Browser(Clone) TabCaller.ChangeTabName\n";
        TextReader input = Console.In;
        TextWriter output = Console.Out;
        var printed = new StringWriter();
        StaticData.start = false;
        // The 4.5 s wait outlasts the four-second menu delay, and the 5 s wait covers the change
        // to MainScene after the start button.
        Console.SetIn(new StringReader("wait 4.5\nclick Canvas/StartMenu/StartButton\nwait 5\n"
            + "click Canvas/XplorerShortcut\nclick Canvas/XplorerShortcut\nwait 1.1\n" + slips + "show Canvas/Browser(Clone)\n"));
        Console.SetOut(printed);
        try
        {
            Program.Main();
        }
        finally
        {
            // The console is restored in finally, so later tests use the real streams even if Main
            // throws.
            Console.SetIn(input);
            Console.SetOut(output);
        }
        string shown = printed.ToString();
        // For example, the first two slips become "? key A\n? wait x\n", and show then prints
        // Browser(Clone); StartsWith also means the earlier commands printed nothing.
        Assert.StartsWith("? " + slips.TrimEnd().Replace("\n", "\n? ") + "\nBrowser(Clone)\n", shown);
        Page home = Desk.Page(1);
        Assert.Contains("  Address: " + home.url + "\n", shown);
        Assert.Contains("  PageName: " + home.name + " - Internet Xplorer\n", shown);
        Assert.Contains("        HomePage(Clone)\n", shown);
    }

    [Fact]
    public void FirstLaunchResetsTheSavedStateAndShowsTheMenuAfterFourSeconds()
    {
        // Every flag is set away from its reset value, and the frame rate and resolution are
        // changed, so each assertion below shows that first launch reset it.
        StaticData.start = false;
        StaticData.isNight = true;
        StaticData.objects[3] = true;
        GameIsClear.isClear = true;
        GUIUtility.systemCopyBuffer = "http://x/";
        Application.targetFrameRate = 30;
        Screen.SetResolution(800, 600, false);
        Desk.Load("TitleScene", false);
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Equal(1024, Screen.width);
        Assert.False(Desk.Go("Canvas/StartMenu").activeSelf);
        Assert.False(StaticData.isNight || StaticData.objects[3] || GameIsClear.isClear);
        Assert.Equal("", GUIUtility.systemCopyBuffer);
        Assert.Equal("Gashiko", Desk.Go("Canvas/UserName").GetComponent<Text>().text);
        // The menu and greeting are expected to appear between 3.9 s and 4.1 s of run time.
        EngineHost.Run(3.9f);
        Assert.False(Desk.Go("Canvas/Youkoso").activeSelf);
        EngineHost.Run(0.2f);
        Assert.True(Desk.Go("Canvas/StartMenu").activeSelf && Desk.Go("Canvas/Youkoso").activeSelf);

        // Later title loads keep the state: no reset.
        StaticData.isNight = true;
        Desk.Load("TitleScene", false);
        Assert.True(StaticData.isNight && Desk.Go("Canvas/StartMenu").activeSelf);
    }

    [Fact]
    public void MainSceneLoadsOnlyOnceTheWelcomeSoundHasEnded()
    {
        Desk.Load("TitleScene");
        Desk.Click("Canvas/StartMenu/StartButton");
        Assert.False(Desk.Go("Canvas/StartMenu").activeSelf);
        // The scene stays TitleScene at 3.9 s and is expected to switch to MainScene by 4.1 s.
        EngineHost.Run(3.9f);
        Assert.Equal("TitleScene", EngineHost.sceneName);
        EngineHost.Run(0.2f);
        Assert.Equal("MainScene", EngineHost.sceneName);
    }

    [Fact]
    public void QuitEndsTheApplication()
    {
        Desk.Load("TitleScene");
        Desk.Go("Canvas").GetComponent<GameEnd>().GameOver();
        Assert.True(EngineHost.quit);
        // EngineHost.quit is static, so it is cleared for later tests.
        EngineHost.quit = false;
    }

    [Fact]
    public void AfterClearingTheTitleSmilesAndTheBonusPageWritesItsPictures()
    {
        // File.Delete does not throw for a missing file, and deleting first means the checks below
        // pass only if this load writes the pictures.
        File.Delete("bonus_logo.png");
        File.Delete("bonus_gashiko.png");
        StaticData.start = true;
        GameIsClear.isClear = true;
        Desk.Load("TitleScene", false);
        Assert.True(Desk.Go("Canvas/SmileGashiko").activeSelf);
        Assert.False(Desk.Go("Canvas/Gashiko").activeSelf);
        Assert.Equal("Smile Gashiko", Desk.Go("Canvas/UserName").GetComponent<Text>().text);
        Assert.True(Desk.Go("Canvas/BonusPage").activeSelf);
        // The logo file must begin with the first four bytes of the PNG signature.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes("bonus_logo.png")[..4]);
        Assert.True(File.Exists("bonus_gashiko.png"));
    }
}
