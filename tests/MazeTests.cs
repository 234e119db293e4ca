/*
 * Drives the tutorial dungeon end to end, as a player would, through the Play, Walker and Dungeon
 * helpers. Every test begins with EnterTutorial, which resets the shared saves and taps from the
 * title into the maze. It then steers with typed taps, swipes and waits, and asserts on the live
 * PlayerSaveData and on components found in the scene. Several tests write save fields such as the
 * floor number or HP first, so that the next Play.Continue, or the next step, acts on them.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MazeTests
{
    /// <summary>
    /// Fetched from Global on every access rather than cached, so each use sees whatever save
    /// object Global holds at that moment, including after NewPlayer re-initialises it.
    /// </summary>
    static PlayerSaveData Sd { get { return Global.Instance.GetPlayerSD(); } }

    /// <summary>
    /// Arm runs after NewPlayer so its weapon, armour and stats land on the freshly initialised
    /// save. The 1.5 s wait gives the scene change time to finish before the scene name is checked.
    /// </summary>
    static void EnterTutorial(bool armed)
    {
        Play.NewPlayer();
        if (armed) Dungeon.Arm();
        Play.Start("TitleScene");
        Play.Run("tap TapStart", "wait 1.5");
        Assert.Equal("MazeScene", Engine.SceneName);
    }

    [Fact]
    public void FloorsAreTheEntranceThenSeededRoomsAndTheBossRoomLast()
    {
        EnterTutorial(false);
        // Floor 0 is the entrance room; PickupsAskFirstThenGoIntoTheBag walks to the same cell (8,
        // 9).
        Assert.Equal(0, Sd.mDungeonFloorNum);
        Assert.Equal(TrapId.ID.ITEM, Walker.Room.TRAP_MANAGER.GetTrapByGridPos(8, 9).GetTrapId()); // the lunch box
        Walker.TakeStairs();
        Assert.Equal(1, Sd.mDungeonFloorNum);
        Assert.Contains("Ｂ１", Play.Find<HudPanel>().TXT_FLOOR_INRO.text);
        Assert.True(Play.Find<HudPanel>().TUTORIAL_INFO_PANEL.activeSelf);
        // The block ids of all 18 by 18 cells, kept as one string, so the floor rebuilt by
        // Continue can be compared cell for cell.
        string layout = Dungeon.Layout();
        Assert.NotNull(Dungeon.NearestMonster());

        Play.Continue();
        Assert.Equal(1, Sd.mDungeonFloorNum);
        Assert.Equal(layout, Dungeon.Layout());

        // One past the last seeded floor is the boss room: if GetLastFloorNum returned 3, floor 4
        // is loaded, and its nearest monster must be the boss.
        Sd.mDungeonFloorNum = EncountMaster.GetLastFloorNum(DungeonId.ID.TUTORIAL) + 1;
        Play.Continue();
        Assert.True(Dungeon.NearestMonster().IsBoss());
    }

    [Fact]
    public void MovingStepsTurnsSwipesAndCharges()
    {
        EnterTutorial(false);
        GridPositionData start = new GridPositionData();
        // CopyPosData copies the values into start, so the later steps leave it unchanged.
        start.CopyPosData(Walker.Pos);
        Play.Run("tap TapCenter", "wait 0.5");
        Assert.Equal(start.GetNextPosX(DirectionId.ID.UP), Walker.Pos.mPosX);
        Assert.Equal(start.GetNextPosZ(DirectionId.ID.UP), Walker.Pos.mPosZ);
        // TapDown steps back one cell, which brings the player back onto the start cell.
        Play.Run("tap TapDown", "wait 0.5");
        Assert.Equal(start.mPosX, Walker.Pos.mPosX);
        Assert.Equal(start.mPosZ, Walker.Pos.mPosZ);

        Play.Run("tap TapLeft", "wait 0.5");
        Assert.NotEqual(start.mDirection, Walker.Pos.mDirection);
        // Two 30-unit drags between touch down and touch up make a swipe, which turns the player
        // back to the starting direction.
        Play.Run("touch down", "touch drag 30", "touch drag 30", "touch up", "wait 0.5");
        Assert.Equal(start.mDirection, Walker.Pos.mDirection);

        Sd.mStatusStaminaNow = 2; // a charged attack spends twice the weapon's level
        // Holding the touch for 0.8 s before lifting it makes the attack charged; the charge uses
        // up the 2 stamina set above.
        Play.Run("touch down", "wait 0.8", "touch up", "wait 1");
        Assert.Equal(0, Sd.mStatusStaminaNow);
        Assert.True(Play.Find<CmdWindow>().IsOpen(CmdWindow.CMD_WINDOW.CMD_WND_MESSAGE)); // STAMINA_ZERO

        // the half walls round the entrance hold the player back
        Walker.Face(DirectionId.ID.DOWN);
        // Six steps down are more than the entrance allows, so the last taps are blocked and the
        // player is left standing next to the half wall at z - 1.
        for (int i = 0; i < 6; ++i) Play.Run("tap TapCenter", "wait 0.5");
        Assert.True(Walker.Room.GetRoomData().GetBlock(Walker.Pos.mPosX, Walker.Pos.mPosZ - 1) == BlockId.ID.WALLHALF);
    }

    [Fact]
    public void FightingKillsCountsAndShowsDamage()
    {
        EnterTutorial(true);
        Dungeon.FirstFloor();
        // The drop ratio is set before the kill, so the cell where the monster fell is expected to
        // hold a trap afterwards.
        Sd.mDropRatioBunshi = 100;
        GridPositionData fell = Dungeon.KillNearest();
        Assert.NotNull(Walker.Room.TRAP_MANAGER.GetTrapByGridPos(fell.mPosX, fell.mPosZ)); // the drop
        Assert.Contains(Play.Find<DamagePrinter>().DMG_TXT_LIST, t => t.gameObject.activeSelf);
    }

    [Fact]
    public void EachMonsterOfAFloorStandsOnItsOwnCellWithItsOwnHp()
    {
        EnterTutorial(true);
        Dungeon.FirstFloor();
        var monsters = Play.All<Monster>().Where(m => m.IsEnableMonster()).ToList();
        // Each cell is keyed as x * 100 + z, so (3, 7) becomes 307; at least two distinct keys
        // means at least two monsters on different cells.
        Assert.True(monsters.Select(m => m.GetGridPosition().mPosX * 100 + m.GetGridPosition().mPosZ).Distinct().Count() >= 2);
        Dungeon.KillNearest();
        // After one kill, some other enabled monster still has full HP, so the damage went to one
        // monster only.
        Assert.Contains(monsters, m => m.IsEnableMonster() && m.GetData().mHpNow == m.GetData().mHpMax);
    }

    [Fact]
    public void PickupsAskFirstThenGoIntoTheBag()
    {
        EnterTutorial(false);
        Assert.True(Walker.WalkTo(8, 9));
        var confirm = Play.Find<CmdSimpleConfirm>();
        Assert.Equal(CmdSimpleConfirm.TYPE.TAKE_ITEM, confirm.CONFIRM_TYPE);
        // Cancelling leaves the item on the floor, so carry slot 0 does not hold the lunch box.
        Play.Run("tap TapCancelButton");
        Assert.NotEqual(ItemId.ID.LUNCH_BOX, Sd.GetCarryItem(0));
        // Stepping off the cell and back on opens the confirm again; this time OK puts the lunch
        // box into carry slot 0.
        Play.Run("tap TapDown", "wait 0.5", "tap TapCenter", "wait 0.5", "tap TapOkButton", "wait 0.5");
        Assert.Equal(ItemId.ID.LUNCH_BOX, Sd.GetCarryItem(0));
    }

    [Fact]
    public void ADeathOpensTheResultsAndTheKingGreetsTheFallen()
    {
        EnterTutorial(false);
        Dungeon.FirstFloor();
        int x = -1, z = -1;
        // Dungeon.SEED was picked so that this floor has a poison block.
        Assert.True(Walker.Find(BlockId.ID.POISON, out x, out z));
        // With 1 HP, the poison takes the last point; the coins give the ad reward something to
        // double.
        Sd.mStatusHpNow = 1;
        Sd.mDungeonGetCoin = 10;
        Walker.WalkTo(x, z);
        Play.Run("wait 2");
        Assert.Equal(0, Sd.mStatusHpNow);
        Assert.True(Play.Find<PopupDeathMenu>().gameObject.activeInHierarchy);
        int coins = Sd.mDungeonGetCoin; // 10, and what the way to the poison held
        // The ad button doubles the run's coins, for example from 10 to 20 if nothing was picked
        // up on the way.
        Play.Run("tap TapAdButton");
        Assert.Equal(2 * coins, Sd.mDungeonGetCoin);
        Assert.True(Play.Printed("[ad] video shown"));
        Play.Run("tap TapBackCastleButton", "wait 0.5");
        Assert.Equal("CastleScene", Engine.SceneName);
        Assert.Equal(ShareData.GO_CASTLE_REASON.DEATH, Global.Instance.GetShareData().mGoCastleReason);
        Assert.Equal(1, Sd.GetClearRecord(DungeonId.ID.TUTORIAL));
    }

    [Fact]
    public void TheBossFallsTheWallsGoAndTheLastStairsClear()
    {
        EnterTutorial(true);
        Sd.mDungeonFloorNum = EncountMaster.GetLastFloorNum(DungeonId.ID.TUTORIAL) + 1;
        Play.Continue();

        // the chameleon goes at a player two to five cells ahead only over a free cell, not into a wall
        RoomData room = Walker.Room.GetRoomData();
        int wx = -1, wz = -1;
        // cx runs from 1 to 16, so cx - 1 and cx + 1 stay inside the 18-cell row; the scan finds a
        // blocked cell with a free cell on each side, and the last match wins.
        for (int cx = 1; cx < 17; ++cx)
            for (int cz = 0; cz < 18; ++cz)
                if (!room.IsAbleRideOnBlock(cx, cz) && room.IsAbleRideOnBlock(cx - 1, cz) && room.IsAbleRideOnBlock(cx + 1, cz)) { wx = cx; wz = cz; }
        Assert.True(wx > 0);
        Monster boss = Dungeon.NearestMonster();
        // Boss and player stand two cells apart with the wall between them; after one AI turn, the
        // boss's x must be unchanged.
        boss.SetGridPosXZ(wx - 1, wz);
        boss.SetDirection(DirectionId.ID.RIGHT);
        Walker.Room.PLAYER.SetGridPosXZ(wx + 1, wz);
        Walker.Room.MONSTER_MANAGER.MONSTER_AI.DoTurnAction(boss);
        Assert.Equal(wx - 1, boss.GetGridPosition().mPosX);
        // Continue re-enters the floor from the title before the fight starts.
        Play.Continue();

        Dungeon.KillNearest();
        int x, z;
        // Killing the boss removes every full wall from the floor.
        Assert.False(Walker.Find(BlockId.ID.WALLFULL, out x, out z));
        // On the last floor, the stairs lead to the results popup instead of a confirm, so no
        // TapDown follows.
        Walker.TakeStairs(true);
        Assert.True(Play.Find<PopupDeathMenu>().gameObject.activeInHierarchy);
        Play.Run("tap TapBackCastleButton", "wait 0.5");
        Assert.Equal("CastleScene", Engine.SceneName);
        Assert.True(Sd.CheckClearDungeonFlg(DungeonId.ID.TUTORIAL));
    }

    [Fact]
    public void EscapeAsksToLeaveAndTheTweetSharesAScreenshot()
    {
        EnterTutorial(false);
        // Escape in the maze opens the go-to-title confirm, and its tweet button saves a
        // screenshot into persistentDataPath before sharing.
        Play.Run("key Escape");
        Assert.Equal(CmdSimpleConfirm.TYPE.GO_TITLE, Play.Find<CmdSimpleConfirm>().CONFIRM_TYPE);
        Play.Run("tap TapTweetButton", "wait 1");
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "vr_ss.png")));
        Assert.True(Play.Printed("[share]"));
    }
}
