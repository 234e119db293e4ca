/*
 * Checks game rules outside any scene: carry-slot bookkeeping in PlayerSaveData, fullwidth number
 * formatting, damage arithmetic, room templates joined into one grid, and saves read back by a new
 * Global. The room test joins every ordered pair of templates and runs a flood fill that must
 * reach every walkable cell of the result.
 */
using System.Collections.Generic;
using Xunit;

public class RuleTests
{
    [Fact]
    public void CarrySlotsFillTheFirstSixThenOverwriteTheSeventhAndEraseShifts()
    {
        var sd = new PlayerSaveData();
        sd.InitPlayerSaveData();
        // A maximum equip level of 1 lets both upgrades succeed on a fresh save.
        sd.mMaxTakeEquipLevel = 1;
        Assert.True(sd.UpgradeEquipWeapon()); // the lists are made on first use, an upgrade's too
        Assert.True(sd.UpgradeEquipArmor());
        Assert.True(sd.IsExistCarryWeapon(0)); // the starting longsword
        // Slots 1 to 5 fill in order, and each add returns the slot it used.
        for (int i = 1; i < 6; ++i) Assert.Equal(i, sd.AddCarryWeapon(WeaponId.ID.AXE, i, 0));
        // Once six slots are taken, every add lands in slot 6, so the bow replaces the knife
        // there.
        Assert.Equal(6, sd.AddCarryWeapon(WeaponId.ID.KNIFE, 7, 0));
        Assert.Equal(6, sd.AddCarryWeapon(WeaponId.ID.BOW, 8, 0));

        WeaponId.ID weapon; int level, eigen;
        sd.GetCarryWeapon(6, out weapon, out level, out eigen);
        Assert.Equal(WeaponId.ID.BOW, weapon);
        // Index 7 is past the seven slots, so the lookup returns false.
        Assert.False(sd.GetCarryWeapon(7, out weapon, out level, out eigen));

        sd.mCurrentWeaponIndex = 3;
        // Erasing slot 1 shifts every later slot up by one: the current index drops from 3 to 2,
        // the bow moves from slot 6 to 5, and slot 6 empties.
        Assert.True(sd.EraseCarryWeapon(1));
        Assert.Equal(2, sd.mCurrentWeaponIndex);
        Assert.False(sd.IsExistCarryWeapon(6));
        sd.GetCarryWeapon(5, out weapon, out level, out eigen);
        Assert.Equal(WeaponId.ID.BOW, weapon);
    }

    [Fact]
    public void NumbersTurnFullwidthAndPadOnlyWithAPadGiven()
    {
        // "－１２" is three characters, so two U+3000 pads bring it to the width of 5.
        Assert.Equal("\u3000\u3000－１２", StringConverter.Num2FullwidthStr(-12, false, 5, "\u3000"));
        // Without a pad string, the width of 5 adds nothing.
        Assert.Equal("１２", StringConverter.Num2FullwidthStr(12, false, 5));
    }

    [Fact]
    public void DamageFollowsPowerGuardAndElementWithAFloorOfOne()
    {
        // 5*10 * 50/(50+50) = 25
        Assert.Equal(25, GameCalcUtil.CalcDamageValue(10, ElementalId.ID.NORMAL, 10, ElementalId.ID.NORMAL));
        // Fire against earth gives 30 and earth against fire gives 20, that is 25 raised or
        // lowered by a fifth.
        Assert.Equal(30, GameCalcUtil.CalcDamageValue(10, ElementalId.ID.FIRE, 10, ElementalId.ID.EARTH));
        Assert.Equal(20, GameCalcUtil.CalcDamageValue(10, ElementalId.ID.EARTH, 10, ElementalId.ID.FIRE));
        // Zero power still does 1 damage.
        Assert.Equal(1, GameCalcUtil.CalcDamageValue(0, ElementalId.ID.NORMAL, 10, ElementalId.ID.NORMAL));
    }

    [Fact]
    public void EveryRoomTemplateJoinsAnyOtherIntoOneCrossableRoomWithStairs()
    {
        int num = RoomDataMaster.GetRoomDataNum();
        Assert.True(num >= 4);
        for (int a = 0; a < num; ++a)
        {
            // Each template holds 81 codes, a 9 by 9 block; four of them make the 18 by 18 room
            // scanned below.
            Assert.Equal(81, RoomDataMaster.GetRoomData(a).Length);
            for (int b = 0; b < num; ++b)
            {
                var room = new RoomData();
                // Templates are placed as a, b, b, a with seed a * num + b, so each pair gets its
                // own seed; with num 5, a 2 and b 3, the seed is 13.
                room.InitDataByCode(RoomDataMaster.GetRoomData(a), RoomDataMaster.GetRoomData(b),
                    RoomDataMaster.GetRoomData(b), RoomDataMaster.GetRoomData(a), a * num + b);
                AssertOneRegionWithStairs(room, a, b);
            }
        }
    }

    static void AssertOneRegionWithStairs(RoomData room, int a, int b)
    {
        var cells = new HashSet<int>();
        int stairs = 0;
        for (int z = 0; z < 18; ++z)
            for (int x = 0; x < 18; ++x)
            {
                // Cells are keyed z * 18 + x; stairs are counted over the whole room.
                if (room.IsAbleRideOnBlock(x, z)) cells.Add(z * 18 + x);
                if (room.IsStairsBlock(x, z)) stairs++;
            }
        Assert.Equal(1, stairs);
        var seen = new HashSet<int>();
        var stack = new Stack<int>();
        // The fill starts from any one walkable cell; with none, nothing is pushed, and 0 equals
        // 0.
        foreach (int c in cells) { stack.Push(c); seen.Add(c); break; }
        while (stack.Count > 0)
        {
            int c = stack.Pop();
            int x = c % 18, z = c / 18;
            // The x > 0 and x < 17 checks stop steps from wrapping into the next row; keys off the
            // top or bottom are simply not in cells.
            foreach (int n in new[] { x > 0 ? c - 1 : -1, x < 17 ? c + 1 : -1, c - 18, c + 18 })
                if (cells.Contains(n) && seen.Add(n)) stack.Push(n);
        }
        Assert.True(seen.Count == cells.Count, string.Format("templates {0} and {1} leave cells cut off", a, b));
    }

    [Fact]
    public void SavedDataIsReadBackByTheNextStart()
    {
        Global.Instance.GetSystemSD().mPlayerName = "Hero";
        Global.Instance.GetSystemSD().mBgmVolume = 7;
        Global.Instance.GetPlayerSD().mMoney = 1234;
        // Both files are written before a new Global is made, which reads them.
        Global.Instance.SaveSystemSD();
        Global.Instance.SavePlayerSD();

        var next = new Global();
        Assert.Equal("Hero", next.GetSystemSD().mPlayerName);
        Assert.Equal(7, next.GetSystemSD().mBgmVolume);
        Assert.Equal(1234, next.GetPlayerSD().mMoney);

        // a file that holds another kind of save is not taken for the player's: a new player starts
        string dir = UnityEngine.Application.persistentDataPath;
        // The system save is written over the player file and the player backup is removed, so new
        // Global has only that copy to read.
        System.IO.File.Copy(dir + "/vrssd.bytes", dir + "/vrpsd.bytes", true);
        System.IO.File.Delete(dir + "/vrpsd_bk.bytes");
        Assert.Equal(0, new Global().GetPlayerSD().mMoney);
    }
}
