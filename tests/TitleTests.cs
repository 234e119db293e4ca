/*
 * Tests the title flow: boot through the banner to the title, the title's animation and random
 * dress, TapStart routing for a first or a later game, the credit, language, link, reset and
 * escape buttons, and system data saved on pause and read back by a new Global.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TitleTests
{
    static string FirstChild(GameObject go)
    {
        // Returns on the first child; null when the object has none.
        foreach (Transform child in go.transform) return child.gameObject.name;
        return null;
    }

    [Fact]
    public void BootLoadsTheBannerThenTheTitle()
    {
        // PreTitleScene shows the banner and moves on to the title within the start call.
        Play.Start("PreTitleScene");
        Assert.True(Play.Printed("[ad] banner"));
        Assert.Equal("TitleScene", Engine.SceneName);
    }

    [Fact]
    public void TitleShowsTheVersionPulsesTheTapTextAndDressesThePlayerAtRandom()
    {
        Play.NewPlayer();
        Play.Start("TitleScene");
        var title = Play.Find<TitleSceneManager>();
        var alphas = new HashSet<float>();
        var weapons = new HashSet<string>();
        // Twenty samples, 0.5 s apart, are taken.
        for (int i = 0; i < 20; ++i)
        {
            Play.Run("wait 0.5");
            alphas.Add(title.TEXT_TAPTOSTART.color.a);
            weapons.Add(FirstChild(title.PLAYER.WEAPON_GROUP));
        }
        Assert.Equal("Ver1.0.2", title.TEXT_VERSION.text);
        // More than two alpha values means the tap text fades through levels rather than switching
        // between two.
        Assert.True(alphas.Count > 2);
        // More than one weapon name across the samples means the player's weapon changes while the
        // title shows.
        Assert.True(weapons.Count > 1);
    }

    [Fact]
    public void TapStartSendsAFirstGameToTheTutorialAndALaterOneToTheField()
    {
        Play.NewPlayer();
        Play.Start("TitleScene");
        Play.Run("tap TapStart", "wait 1");
        Assert.Equal("MazeScene", Engine.SceneName);
        // The first TapStart counts one challenge and sets the tutorial dungeon.
        Assert.Equal(1, Global.Instance.GetPlayerSD().mChallengeNum);
        Assert.Equal(DungeonId.ID.TUTORIAL, Global.Instance.GetPlayerSD().GetDungeonId());

        // With the dungeon set to ZERO, the next start goes to the field instead of the tutorial.
        Global.Instance.GetPlayerSD().ChangeDungeonId(DungeonId.ID.ZERO, 0);
        Play.Start("TitleScene");
        Play.Run("tap TapStart", "wait 1");
        Assert.Equal("FieldScene", Engine.SceneName);
    }

    [Fact]
    public void CreditLanguageLinkResetAndEscape()
    {
        Play.NewPlayer();
        Play.Start("TitleScene");
        var title = Play.Find<TitleSceneManager>();
        Play.Run("tap TapCredit");
        Assert.True(title.CREDIT_PANEL.activeSelf);
        Assert.StartsWith("CREDIT", title.TXT_CREDIT.text);
        // TapLanguage switches the language; the credit is opened again so its text is rebuilt in
        // Japanese.
        Play.Run("tap CloseCredit", "tap TapLanguage", "tap TapCredit");
        Assert.Equal("日本", title.BTN_LANGUAGE.GetComponentInChildren<Text>().text);
        Assert.StartsWith("クレジット", title.TXT_CREDIT.text);
        Play.Run("tap CloseCredit");
        Assert.False(title.CREDIT_PANEL.activeSelf);

        Play.Run("tap TapDorvaro");
        Assert.True(Play.Printed("[url] https://"));

        Global.Instance.GetPlayerSD().mMoney = 500;
        // Reset wipes the player save, so the money set just above reads 0.
        Play.Run("tap TapResetData");
        Assert.Equal(0, Global.Instance.GetPlayerSD().mMoney);

        Play.Run("key Escape");
        // Escape on the title asks the engine to quit.
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void PauseSavesTheSystemDataThatTheNextRunReads()
    {
        Play.NewPlayer();
        Play.Start("TitleScene");
        Global.Instance.GetSystemSD().mPlayerName = "Tester";
        Global.Instance.GetSystemSD().mSeVolume = 9;
        // Three seconds of waiting give a play time above 0; pause then writes the system save
        // file.
        Play.Run("wait 3", "pause");
        int playTime = Global.Instance.GetSystemSD().mPlayTime;
        Assert.True(playTime > 0);
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "vrssd.bytes")));

        // A new Global reads the file, so name, volume and play time come back as they were saved.
        var next = new Global();
        Assert.Equal("Tester", next.GetSystemSD().mPlayerName);
        Assert.Equal(9, next.GetSystemSD().mSeVolume);
        Assert.Equal(playTime, next.GetSystemSD().mPlayTime);
    }
}
