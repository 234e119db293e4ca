/*
 * Tests the town scenes. The field selector moves between the castle, the blacksmith and the
 * dungeons, with locks on levels and dungeons. Field entries show an interstitial at a counted
 * rate. The castle covers the king's typed line, the name, status upgrades and continue after a
 * death, and the blacksmith covers equipping, upgrading, the box and selling. The error and test
 * scenes are checked last. Each test starts from NewPlayer, then writes save or share fields
 * before starting a scene, so the scene reads them on start.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TownTests
{
    [Fact]
    public void FieldTurnsToOpenBuildingsChangesLevelAndEnters()
    {
        Play.NewPlayer();
        var sd = Global.Instance.GetPlayerSD();
        // PLAIN counts as cleared with a record of 5, and a high maximum clear level leaves room
        // to change the start level.
        sd.SetClearDungeonFlg(DungeonId.ID.PLAIN, true);
        sd.UpdateClearRecord(DungeonId.ID.PLAIN, 5, true);
        sd.mMaxClearFloorLevel = 60;
        Play.Start("FieldScene");
        var field = Play.Find<FieldSceneManager>();
        Assert.Equal("ＣＡＳＴＬＥ", field.TXT_INFO_NAME.text);

        Play.Run("tap TapLeftButton");
        Assert.True(Play.Printed("system18")); // SE_NG: nothing before the castle
        // From the castle, each TapRightButton moves one place: blacksmith, then tutorial, then
        // PLAIN.
        Play.Run("wait 1", "tap TapRightButton", "wait 1");
        Assert.Equal("ＢＬＡＣＫＳＭＩＴＨ", field.TXT_INFO_NAME.text);
        Play.Run("tap TapRightButton", "wait 1");
        Assert.Equal("ＴＵＴＯＲＩＡＬ", field.TXT_INFO_NAME.text);
        Engine.Output.Clear();
        Play.Run("tap TapLevelUpButton");
        Assert.True(Play.Printed("system18")); // no start level above an uncleared dungeon

        Play.Run("tap TapRightButton", "wait 1");
        // At PLAIN, a level down then a level up brings the shown level text back to where it was.
        string level = field.TXT_INFO_LEVEL.text;
        Play.Run("tap TapLevelDownButton");
        Assert.NotEqual(level, field.TXT_INFO_LEVEL.text);
        Play.Run("tap TapLevelUpButton");
        Assert.Equal(level, field.TXT_INFO_LEVEL.text);
        Engine.Output.Clear();
        // The dungeon after PLAIN can still be reached; one step further is refused.
        Play.Run("tap TapRightButton", "wait 1", "tap TapRightButton");
        Assert.True(Play.Printed("system18")); // past the first uncleared dungeon, all is locked

        // Back at PLAIN, the center button enters it; the level change above leaves an add level
        // of 6.
        Play.Run("wait 1", "tap TapLeftButton", "wait 1", "tap TapCenterButton", "wait 1");
        Assert.Equal("MazeScene", Engine.SceneName);
        Assert.Equal(DungeonId.ID.PLAIN, sd.GetDungeonId());
        Assert.Equal(6, sd.mDungeonAddLevel);
    }

    [Fact]
    public void FieldEntryLoadsThenShowsTheInterstitial()
    {
        Play.NewPlayer();
        Play.Start("FieldScene");
        Play.Run("tap TapTitleButton", "wait 0.5");
        Assert.Equal("TitleScene", Engine.SceneName);
        int shown = 0;
        for (int i = 0; i < 6; ++i)
        {
            // Each Play.Start clears Output, so Printed sees only the lines of that one entry.
            Play.Start("FieldScene");
            if (Play.Printed("[ad] interstitial shown")) shown++;
        }
        Assert.Equal(2, shown); // loaded, passed once, shown: every third entry
    }

    [Fact]
    public void CastleKingTalksStatusNameAndUpgrades()
    {
        Play.NewPlayer();
        Global.Instance.GetShareData().mGoCastleReason = ShareData.GO_CASTLE_REASON.ENTER;
        Play.Start("CastleScene");
        var castle = Play.Find<CastleSceneManager>();
        Play.Run("wait 0.2");
        // The king's line is typed out over time: after 0.2 s part of it shows, and a tap plus a
        // wait makes it longer.
        int typed = castle.TXT_KINGS_SERIF.text.Length;
        Assert.True(typed > 0);
        Play.Run("tap TapPanel", "wait 0.5");
        Assert.True(castle.TXT_KINGS_SERIF.text.Length > typed);

        Play.Run("tap NameChange Hero");
        Assert.Equal("Hero", Global.Instance.GetSystemSD().mPlayerName);

        Engine.Output.Clear();
        Play.Run("tap TapUpgradeHp");
        Assert.True(Play.Printed("system18")); // no money
        // With no money, HP stays at its starting 50.
        Assert.Equal(50, Global.Instance.GetPlayerSD().mStatusHpMax);

        Global.Instance.GetPlayerSD().mMoney = 100;
        // With 100 money, each upgrade adds 5, and together they cost 10, leaving 90.
        Play.Run("tap TapUpgradeHp", "tap TapUpgradeStamina");
        Assert.Equal(55, Global.Instance.GetPlayerSD().mStatusHpMax);
        Assert.Equal(55, Global.Instance.GetPlayerSD().mStatusStaminaMax);
        Assert.Equal(90, Global.Instance.GetPlayerSD().mMoney);
        Assert.Contains("５５", castle.TXT_STATUS.text);

        Play.Run("tap TapGoField");
        Assert.Equal("FieldScene", Engine.SceneName);
        Play.Run("tap TapCenterButton"); // the first tap on a new scene finds it started
        Assert.Equal("CastleScene", Engine.SceneName);
    }

    [Fact]
    public void CastleContinueReentersTheDungeonOfADeath()
    {
        Play.NewPlayer();
        var share = Global.Instance.GetShareData();
        share.mGoCastleReason = ShareData.GO_CASTLE_REASON.DEATH;
        share.mContinueDungeon = DungeonId.ID.FOREST;
        share.mContinueDungeonAddLevel = 0;
        Play.Start("CastleScene");
        // A death reason with a continue dungeon set shows the continue button, which enters that
        // dungeon.
        Assert.True(Play.Find<CastleSceneManager>().BTN_CONTINUE.gameObject.activeSelf);
        Play.Run("tap TapContinue", "wait 0.5");
        Assert.Equal("MazeScene", Engine.SceneName);
        Assert.Equal(DungeonId.ID.FOREST, Global.Instance.GetPlayerSD().GetDungeonId());
    }

    [Fact]
    public void BlacksmithEquipsUpgradesBoxesAndSells()
    {
        Play.NewPlayer();
        var sd = Global.Instance.GetPlayerSD();
        // The axe lands in slot 1 and the knife in slot 2, after the starting longsword in slot 0.
        sd.AddCarryWeapon(WeaponId.ID.AXE, 3, 0);
        sd.AddCarryWeapon(WeaponId.ID.KNIFE, 2, 0);
        Play.Start("BlacksmithScene");
        var menu = Play.Find<BlacksmithMenu>();
        Play.Run("tap BtnWeapon", "tap BtnSelectList1");
        Assert.Equal("ＡＸＥ", menu.TXT_BS_DETAIL_NAME.text);
        // Tapping the selected entry again equips it, making slot 1 current.
        Play.Run("tap BtnSelectList1");
        Assert.Equal(1, sd.mCurrentWeaponIndex);

        // With no money, the upgrade leaves the axe at level 3.
        Play.Run("tap BtnAction2", "wait 2");
        Assert.Equal(3, sd.mCarryWeaponLevelArray[1]); // no money
        sd.mMoney = 10;
        sd.mMaxTakeEquipLevel = 10;
        Play.Run("tap BtnAction2");
        // With 10 money and a level cap of 10, the axe goes from 3 to 4 and the money from 10 to
        // 7.
        Assert.Equal(4, sd.mCarryWeaponLevelArray[1]);
        Assert.Equal(7, sd.mMoney);

        // the knife into the box, then out into the empty slot
        Play.Run("tap BtnSelectList2", "tap BtnAction2");
        Assert.False(sd.IsExistCarryWeapon(2));
        Play.Run("tap BtnSelectList2", "tap BtnAction2", "tap BtnNext", "tap BtnPrev", "tap BtnSelectList0", "tap BtnAction2");
        Assert.Equal((int)WeaponId.ID.KNIFE, sd.mCarryWeaponIdArray[2]);

        // sell the longsword: no, then yes
        int money = sd.mMoney;
        Play.Run("tap BtnSelectList0", "tap BtnSell", "tap BtnSellNo");
        Assert.True(sd.IsExistCarryWeapon(0));
        Play.Run("tap BtnSell", "tap BtnSellYes");
        Assert.True(sd.mMoney > money);
        // Selling slot 0 shifts the axe up into it.
        Assert.Equal((int)WeaponId.ID.AXE, sd.mCarryWeaponIdArray[0]);
    }

    [Fact]
    public void BlacksmithBoxIsFoundAsItWasLeft()
    {
        Play.NewPlayer();
        Global.Instance.GetPlayerSD().AddCarryWeapon(WeaponId.ID.BOW, 5, 0);
        Play.Start("BlacksmithScene");
        // The bow goes into the box before leaving for the field.
        Play.Run("tap BtnWeapon", "tap BtnSelectList1", "tap BtnAction2", "tap BtnExit", "wait 0.5");
        Assert.Equal("FieldScene", Engine.SceneName);

        Play.Start("BlacksmithScene");
        Play.Run("tap BtnWeapon", "tap BtnSelectList1");
        // The box is read again on a fresh start of the blacksmith.
        Assert.Equal("１／２００", Play.Find<BlacksmithMenu>().TXT_BS_DETAIL_NAME.text);
        // Taking the box entry out into an empty slot puts the bow back in carry slot 1.
        Play.Run("tap BtnAction2", "tap BtnSelectList0", "tap BtnAction2");
        Assert.Equal((int)WeaponId.ID.BOW, Global.Instance.GetPlayerSD().mCarryWeaponIdArray[1]);
    }

    [Fact]
    public void DataLoadErrorAndTestScenesStart()
    {
        Play.NewPlayer();
        Play.Start("DataLoadErrorScene");
        Play.Run("wait 0.2");
        // The error scene shows its message after a short wait, and its exit button asks to quit.
        Assert.Contains("Data load error", Play.Find<DataLoadErrorSceneManager>().TXT_MESSAGE.text);
        Play.Run("tap TapExit");
        Assert.True(Engine.QuitRequested);

        Play.Start("TestScene");
        var monster = Play.Find<TestSceneManager>().MONSTER;
        MonsterId.ID first = monster.GetData().mParam.mMonsterId;
        Play.Run("wait 2");
        // Over two seconds, the test scene moves its monster to a higher monster id.
        Assert.True(monster.GetData().mParam.mMonsterId > first);
    }
}
