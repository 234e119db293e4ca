using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Plays through the host as a player would, and looks at what the scene then holds.</summary>
static class Play
{
    public static void Start(string scene)
    {
        Engine.Output.Clear();
        Engine.Errors.Clear();
        Host.Start(scene);
    }

    /// <summary>Runs typed commands, one a line; each tap must reach its handler, and no error may be printed.</summary>
    public static void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            // Only what this line printed is checked, and the failing line is given as the
            // assert's message.
            int printed = Engine.Output.Count;
            Host.Run(line);
            Assert.False(Engine.Output.Skip(printed).Any(l => l.StartsWith("[host]")), line);
        }
        // Errors are checked once, after all lines have run.
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// Throws when the scene holds none; with several, the first in Engine.Objects order is taken.
    /// </summary>
    public static T Find<T>() where T : Component { return All<T>().First(); }

    /// <summary>Every component of a type in the scene, active or not.</summary>
    public static IEnumerable<T> All<T>() where T : Component
    {
        return Engine.Objects.Select(go => go.GetComponent<T>()).Where(c => c != null);
    }

    /// <summary>
    /// Looks at everything printed since the last Start or Output.Clear.
    /// </summary>
    public static bool Printed(string text) { return Engine.Output.Any(line => line.Contains(text)); }

    /// <summary>Leaves the scene and takes the run up again from the title, as after closing the app.</summary>
    public static void Continue()
    {
        // Goes through Start, so it clears output and errors as well.
        Start("TitleScene");
        Run("tap TapStart", "wait 1.5");
        Assert.Equal("MazeScene", Engine.SceneName);
    }

    /// <summary>A fresh player: a first game with default settings.</summary>
    public static void NewPlayer()
    {
        Global.Instance.GetSystemSD().InitSystemSaveData();
        Global.Instance.GetPlayerSD().InitPlayerSaveData();
        // Tests compare English texts such as "ＣＡＳＴＬＥ".
        Global.Instance.SetEnglishFlg(true);
    }
}

/// <summary>Walks the player of the maze through ControllPanel taps, as a player would, along the floor's free cells.</summary>
static class Walker
{
    /// <summary>
    /// Looked up on every use, because scenes change between calls.
    /// </summary>
    public static RoomManager Room { get { return Play.Find<RoomManager>(); } }
    public static GridPositionData Pos { get { return Room.PLAYER.GetGridPosition(); } }

    /// <summary>
    /// RIGHT is +x and UP is +z; the other directions give 0.
    /// </summary>
    static int Dx(DirectionId.ID d) { return d == DirectionId.ID.RIGHT ? 1 : d == DirectionId.ID.LEFT ? -1 : 0; }
    static int Dz(DirectionId.ID d) { return d == DirectionId.ID.UP ? 1 : d == DirectionId.ID.DOWN ? -1 : 0; }

    public static bool Find(BlockId.ID block, out int x, out int z)
    {
        // Cells are scanned with x outer and z inner, and the first match wins; both outs are -1
        // when nothing matches.
        for (x = 0; x < 18; ++x)
            for (z = 0; z < 18; ++z)
                if (Room.GetRoomData().GetBlock(x, z) == block) return true;
        x = z = -1;
        return false;
    }

    /// <summary>The direction of the first step of a shortest way to (x, z); ZERO when there or cut off.</summary>
    static DirectionId.ID FirstStep(int x, int z)
    {
        RoomData room = Room.GetRoomData();
        // Cells are keyed x * 100 + z, so c / 100 and c % 100 give them back while both stay in
        // 0..99.
        var from = new Dictionary<int, int>();
        var queue = new Queue<int>();
        int target = x * 100 + z;
        // The search runs back from the target, and the target is not tested for being rideable,
        // so a monster's cell can be the goal.
        queue.Enqueue(target);
        from[target] = -1;
        var dirs = new[] { DirectionId.ID.UP, DirectionId.ID.DOWN, DirectionId.ID.LEFT, DirectionId.ID.RIGHT };
        while (queue.Count > 0)
        {
            int c = queue.Dequeue();
            foreach (var d in dirs)
            {
                int nx = c / 100 + Dx(d), nz = c % 100 + Dz(d);
                int n = nx * 100 + nz;
                if (nx < 0 || nz < 0 || from.ContainsKey(n)) continue;
                // Reaching the player from c by d means the player must step the opposite way to
                // get onto c. The player's cell is matched before the rideable test, whatever that
                // test says of it.
                if (nx == Pos.mPosX && nz == Pos.mPosZ) return DirectionId.GetAroundDir(d);
                if (!room.IsAbleRideOnBlock(nx, nz)) continue;
                from[n] = c;
                queue.Enqueue(n);
            }
        }
        // Also returned when the player already stands on the target, since that cell is already
        // in from.
        return DirectionId.ID.ZERO;
    }

    public static void Face(DirectionId.ID dir)
    {
        // Four right turns cover every direction; the loop stops as soon as the player faces dir.
        for (int i = 0; i < 4 && Room.PLAYER.GetDirection() != dir; ++i) Play.Run("tap TapRight", "wait 0.4");
    }

    /// <summary>Steps (attacking what stands in the way) until on (x, z), or gives up after a number of taps.</summary>
    public static bool WalkTo(int x, int z, int taps = 150)
    {
        // Stops once the player has died. Each tap either moves one cell or attacks what stands in
        // the next one.
        for (int i = 0; i < taps && Global.Instance.GetPlayerSD().mStatusHpNow > 0; ++i)
        {
            if (Pos.mPosX == x && Pos.mPosZ == z) return true;
            var dir = FirstStep(x, z);
            // Returns false right away when no way is found, without spending the taps.
            if (dir == DirectionId.ID.ZERO) return false;
            Face(dir);
            Play.Run("tap TapCenter", "wait 0.5");
        }
        return Pos.mPosX == x && Pos.mPosZ == z;
    }

    /// <summary>Walks onto the stairs, then (but on the last floor) accepts the confirm; the next floor comes after the fade.</summary>
    public static void TakeStairs(bool last = false)
    {
        int x, z;
        Assert.True(Find(BlockId.ID.STAIRS, out x, out z));
        Assert.True(WalkTo(x, z));
        // The pause lets the stairs' confirm come up; TapDown accepts it.
        Play.Run("wait 0.3");
        if (!last) Play.Run("tap TapDown", "wait 1.5");
    }
}

static class Dungeon
{
    public const int SEED = 100000001; // a dungeon seed whose first floor has poison, wilderness and a reward spot

    /// <summary>Takes the entrance's stairs, then rebuilds the first floor from SEED, as a run taken up again from the title.</summary>
    public static void FirstFloor()
    {
        Walker.TakeStairs();
        // The seed goes in after the stairs, so Continue builds floor 1 from SEED.
        Global.Instance.GetPlayerSD().mDungeonSeed = SEED;
        Play.Continue();
    }

    public static string Layout()
    {
        var sb = new System.Text.StringBuilder();
        // One digit group per block id, z outer; the string is only meant for equality checks.
        for (int z = 0; z < 18; ++z)
            for (int x = 0; x < 18; ++x) sb.Append((int)Walker.Room.GetRoomData().GetBlock(x, z));
        return sb.ToString();
    }

    public static Monster NearestMonster()
    {
        Monster best = null;
        int bestDistance = int.MaxValue;
        for (int x = 0; x < 18; ++x)
            for (int z = 0; z < 18; ++z)
            {
                var m = Walker.Room.MONSTER_MANAGER.GetMonsterByGridPos(x, z);
                // Uses Manhattan distance; ties go to the first found in x-then-z order, and the
                // result is null when no monster stands on the grid.
                int d = System.Math.Abs(x - Walker.Pos.mPosX) + System.Math.Abs(z - Walker.Pos.mPosZ);
                if (m != null && d < bestDistance) { best = m; bestDistance = d; }
            }
        return best;
    }

    /// <summary>Goes at the nearest monster and hits it until it falls; returns where it fell.</summary>
    public static GridPositionData KillNearest()
    {
        int kills = Global.Instance.GetPlayerSD().mDungeonKill;
        var fell = new GridPositionData();
        // Each pass takes one tap toward the nearest monster and picks the target again, since
        // monsters move. The loop ends once the kill count rises, or after 200 passes.
        for (int i = 0; i < 200 && Global.Instance.GetPlayerSD().mDungeonKill == kills; ++i)
        {
            Monster m = NearestMonster();
            Assert.NotNull(m);
            // Holds the target's cell as seen before the killing tap.
            fell.CopyPosData(m.GetGridPosition());
            Walker.WalkTo(fell.mPosX, fell.mPosZ, 1);
        }
        Assert.Equal(kills + 1, Global.Instance.GetPlayerSD().mDungeonKill);
        return fell;
    }

    /// <summary>A player strong enough for the tutorial's monsters and boss.</summary>
    public static void Arm()
    {
        var sd = Global.Instance.GetPlayerSD();
        // Level-60 gear in slot 0, with HP and stamina of 900 both max and now.
        sd.SetCarryWeapon(0, WeaponId.ID.LONGSWORD, 60, 0);
        sd.SetCarryArmor(0, ArmorId.ID.HEROARMOR, 60, 0);
        sd.mStatusHpMax = sd.mStatusHpNow = 900;
        sd.mStatusStaminaMax = sd.mStatusStaminaNow = 900;
    }
}
