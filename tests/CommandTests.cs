/*
 * Plays the game's command windows as a player would. Each test starts from a new player save,
 * sometimes adds gear or items first, and starts a scene. It then issues tap, wait and touch
 * commands by handler name and asserts on CmdWindow's open windows, the player's save data and the
 * printed output. Sd and Window are looked up again on every access, so they follow whatever the
 * current scene and save hold.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CommandTests
{
    /// <summary>
    /// This is read on each access rather than kept, so it always gives the save data Global holds
    /// at that moment.
    /// </summary>
    static PlayerSaveData Sd { get { return Global.Instance.GetPlayerSD(); } }
    /// <summary>
    /// This is found anew each time because every scene start builds new objects.
    /// </summary>
    static CmdWindow Window { get { return Play.Find<CmdWindow>(); } }

    /// <summary>
    /// Tapping start and running 1.5 s of frames takes a new player into the maze. The assert stops
    /// the test at once if the scene did not change.
    /// </summary>
    static void EnterTutorial()
    {
        Play.NewPlayer();
        Play.Start("TitleScene");
        Play.Run("tap TapStart", "wait 1.5");
        Assert.Equal("MazeScene", Engine.SceneName);
    }

    [Fact]
    public void MenuOpensOneWindowAtATimeAndHoldsMovesMeanwhile()
    {
        EnterTutorial();
        Play.Run("tap TapEquipButton");
        Assert.True(Window.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_EQUIP));
        Play.Run("tap TapItemButton");
        Assert.True(Window.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_ITEM_LIST));
        Assert.False(Window.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_EQUIP));
        Play.Run("tap TapOptionButton");
        Assert.True(Window.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_OPTION));

        int x = Walker.Pos.mPosX, z = Walker.Pos.mPosZ;
        // With a command window open, SceneLoader.Reachable refuses ControllPanel's tap handlers
        // while BUTTON_PANEL is inactive. Host therefore prints the "no active handler" line and
        // the player stays on the same cell.
        Host.Run("tap TapCenter");
        Assert.True(Play.Printed("no active handler TapCenter"));
        Assert.Equal(x, Walker.Pos.mPosX);
        Assert.Equal(z, Walker.Pos.mPosZ);

        Play.Run("tap TapInfoButton");
        Assert.True(Window.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_INFO));
        Assert.False(Window.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_OPTION));
        // The 0.5 s wait lets the step finish before the check.
        Play.Run("tap TapEquipButton", "tap CmdMenu.TapCloseButton", "tap TapCenter", "wait 0.5");
        Assert.False(Window.IsCmdWindowOpen());
        // A cell is packed into one int as x*100+z, which stays unique while coordinates are below
        // 100; for example, (3,12) gives 312.
        Assert.NotEqual(x * 100 + z, Walker.Pos.mPosX * 100 + Walker.Pos.mPosZ);
    }

    [Fact]
    public void EquipmentListsShowsEquipsAndSellsAtThePriceShown()
    {
        Play.NewPlayer();
        // The gear is added before the scene starts so that the lists show it.
        Sd.AddCarryWeapon(WeaponId.ID.AXE, 20, 0);
        Sd.AddCarryRing(RingId.ID.POWERRING, 25);
        Play.Start("TitleScene");
        Play.Run("tap TapStart", "wait 1.5");
        var detail = Play.Find<EquipDetailPanel>();
        var status = Play.Find<CmdPlayerData>();
        // The text is kept so that the change made by equipping the axe can be seen.
        string attack = status.TXT_PHYSICAL_ATK.text;

        Play.Run("tap TapEquipButton", "tap TapWeaponButton", "tap TapListBtn1");
        Assert.True(Window.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_EQUIP_LIST));
        Assert.Equal("ＡＸＥ", detail.TXT_NAME.text);
        Play.Run("tap TapEquipBtn");
        Assert.Equal(1, Sd.mCurrentWeaponIndex);
        Assert.NotEqual(attack, status.TXT_PHYSICAL_ATK.text);

        // a ring sells for its own price, not the weapon's last shown
        Play.Run("tap TapListBtn0", "tap TapListBtn6", "tap TapRingButton", "tap TapListBtn0");
        // Money equals the shown price after the sale only because a new player holds none before
        // it.
        Assert.Equal(3, detail.GetEquipPriceValue());
        // Cancel must leave the ring in place; only OK removes it.
        Play.Run("tap TapSellBtn", "tap TapSellConfirmCancelBtn");
        Assert.True(Sd.IsExistCarryRing(0));
        Play.Run("tap TapSellBtn", "tap TapSellConfirmOkBtn");
        Assert.False(Sd.IsExistCarryRing(0));
        Assert.Equal(3, Sd.mMoney);
    }

    [Fact]
    public void ItemsAreUsedDiscardedAndTheLadderIsRefusedOnTheLastFloor()
    {
        Play.NewPlayer();
        Sd.AddCarryItem(ItemId.ID.HERB);
        Sd.AddCarryItem(ItemId.ID.LADDER);
        Sd.AddCarryItem(ItemId.ID.ANTIDOTE);
        Play.Start("TitleScene");
        Play.Run("tap TapStart", "wait 1.5");
        Sd.mStatusHpNow = 10;
        Play.Run("tap TapItemButton", "tap TapListBtn0", "tap TapUseBtn", "wait 0.5");
        // The herb in slot 0 is used, and the items behind it move up, so the ladder is now first.
        Assert.Equal(35, Sd.mStatusHpNow);
        Assert.Equal(ItemId.ID.LADDER, Sd.GetCarryItem(0));

        // After that shift, slot 1 holds the antidote.
        Play.Run("tap TapListBtn1", "tap TapDiscardBtn", "tap TapDiscardConfirmCancelBtn");
        Assert.Equal(ItemId.ID.ANTIDOTE, Sd.GetCarryItem(1));
        Play.Run("tap TapDiscardBtn", "tap TapDiscardConfirmOkBtn");
        Assert.False(Sd.IsExistCarryItem(1));

        // Using the ladder moves the player down to floor 1 once the 1.5 s scene change ends.
        Play.Run("tap TapListBtn0", "tap TapUseBtn", "wait 1.5");
        Assert.Equal(1, Sd.mDungeonFloorNum);

        Sd.AddCarryItem(ItemId.ID.LADDER);
        Sd.mDungeonFloorNum = EncountMaster.GetLastFloorNum(DungeonId.ID.TUTORIAL) + 1;
        Play.Start("TitleScene");
        Play.Run("tap TapStart", "wait 1.5");
        // Output is cleared so that Printed sees only what this last use prints.
        Engine.Output.Clear();
        Play.Run("tap TapItemButton", "tap TapListBtn0", "tap TapUseBtn", "wait 1");
        // Past the dungeon's last floor the ladder is refused with the system18 message and stays
        // in the bag.
        Assert.True(Play.Printed("system18"));
        Assert.Equal(ItemId.ID.LADDER, Sd.GetCarryItem(0));
    }

    static int MonstersHp()
    {
        // The total falls whenever any monster takes a hit, which is how a hit is detected.
        return Play.All<Monster>().Sum(m => m.GetData().mHpNow);
    }

    [Fact]
    public void InfoShowsTheMonsterHitAndMessagesClose()
    {
        Play.NewPlayer();
        Dungeon.Arm();
        Sd.SetCarryWeapon(0, WeaponId.ID.LONGSWORD, 1, 0);
        Play.Start("TitleScene");
        Play.Run("tap TapStart", "wait 1.5");
        Dungeon.FirstFloor();
        // The test walks toward the nearest monster, for at most 200 steps, until a hit opens the
        // info window.
        for (int i = 0; i < 200 && !Window.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_INFO); ++i)
        {
            Monster m = Dungeon.NearestMonster();
            Walker.WalkTo(m.GetGridPosition().mPosX, m.GetGridPosition().mPosZ, 1);
        }
        Assert.True(Window.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_INFO));
        Assert.NotEqual(string.Empty, Play.Find<CmdInfo>().TEXT_NAME.text);
        // it stays for four steps away and closes on the fifth; a hit on a monster in the way starts the count again
        foreach (var trap in Play.All<Trap>()) trap.SetTrapEnableFlg(false); // an item's confirm would close it
        // The target is the corner on the far side of the player's half. If that cell cannot be
        // stood on, the || runs Find, which replaces farX and farZ with the stairs.
        int farX = Walker.Pos.mPosX < 9 ? 17 : 0, farZ = Walker.Pos.mPosZ < 9 ? 17 : 0;
        Assert.True(Walker.Room.GetRoomData().IsAbleRideOnBlock(farX, farZ) || Walker.Find(BlockId.ID.STAIRS, out farX, out farZ));
        // moves counts real steps since the last hit, and i caps the attempts at 60. A hit resets
        // the count, and a step that leaves the cell unchanged is not counted. The window must be
        // open for steps 1 to 4, and ++moves reaching 5 expects it closed.
        for (int moves = 0, i = 0; moves < 5 && i < 60; ++i)
        {
            int before = Walker.Pos.mPosX * 100 + Walker.Pos.mPosZ, hp = MonstersHp();
            Walker.WalkTo(farX, farZ, 1);
            if (MonstersHp() < hp) moves = 0;
            if (before == Walker.Pos.mPosX * 100 + Walker.Pos.mPosZ) continue;
            Assert.Equal(++moves < 5, Window.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_INFO));
        }
        Assert.False(Window.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_INFO));

        // the stamina-zero message closes on a tap, or by itself after 8 s
        Sd.mStatusStaminaNow = 1;
        // A press held for 0.8 s and then released, with stamina at 1, brings up the stamina-zero
        // message.
        Play.Run("touch down", "wait 0.8", "touch up", "wait 1");
        Assert.True(Window.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_MESSAGE));
        Play.Run("tap CmdMessage.TapPanel");
        Assert.False(Window.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_MESSAGE));
        Sd.mStatusStaminaNow = 1;
        Play.Run("touch down", "wait 0.8", "touch up", "wait 1");
        Assert.True(Window.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_MESSAGE));
        Play.Run("wait 8");
        Assert.False(Window.IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_MESSAGE));
    }

    [Fact]
    public void OptionsSetInputAndVolumeAndGivingUpLeavesForTheField()
    {
        EnterTutorial();
        var panel = Play.Find<ControllPanel>();
        Play.Run("tap TapOptionButton", "tap CmdOption.TapTapButton", "tap CmdOptInput.TapTapButton",
            "tap CmdOptInput.TapLeftButton", "tap TapAdj3Button");
        var system = Global.Instance.GetSystemSD();
        Assert.Equal(InputTypeId.ID.TAP, system.GetInputTypeId());
        Assert.Equal(TapPositionId.ID.LEFT, system.GetTapPositionId());
        Assert.Equal(3, system.mTapAreaAdjustValue);
        // The LEFT tap position shows the left panel's items and hides the centre ones.
        Assert.True(panel.LEFT_POSITION_ITEMS.activeSelf);
        Assert.False(panel.CENTER_POSITION_ITEMS.activeSelf);

        Play.Run("tap CmdOptInput.TapCloseButton", "tap TapVolumeButton", "tap TapSe9Button", "tap TapBgm2Button");
        Assert.Equal(9, system.mSeVolume);
        Assert.Equal(2, system.mBgmVolume);
        // The SE setting of 9 reaches the volume as 0.9.
        Assert.True(Play.Printed("(volume 0.9)"));

        // Giving up and confirming leaves the maze for FieldScene after 1.5 s.
        Play.Run("tap CmdOptVolume.TapCloseButton", "tap TapGiveupButton", "tap TapOkButton", "wait 1.5");
        Assert.Equal("FieldScene", Engine.SceneName);
    }
}
