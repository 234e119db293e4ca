// Stands in for Unity's player, which cannot run here: a console host that loads a scene, runs frames
// and turns typed commands into the taps and keys a player would give (README: "Play").
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Host
{
    public const string FIRST_SCENE = "PreTitleScene";

    public static void Main(string[] args)
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Start(args.Length > 0 ? args[0] : FIRST_SCENE);
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (!Run(line)) break;
        }
    }

    /// <summary>Loads the first scene and runs its first frame.</summary>
    public static void Start(string scene)
    {
        Engine.QuitRequested = false;
        Engine.LoadScene(scene);
        Engine.Step();
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count && !Engine.QuitRequested; ++i) Engine.Step();
    }

    /// <summary>Runs one typed command; false when the player quits.</summary>
    public static bool Run(string line)
    {
        string[] words = line.Trim().Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return true;
        Engine.Print("> " + line.Trim());
        switch (words[0])
        {
            case "wait":
                Frames((int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Engine.FRAME_TIME));
                break;
            case "tap":
                bool reached = false;
                Engine.Step(() => reached = Tap(words[1], words.Length > 2 ? words[2] : null));
                if (!reached) Engine.Print("[host] no active handler " + words[1]);
                break;
            case "key":
                var key = (KeyCode)Enum.Parse(typeof(KeyCode), words[1]);
                Input.SetKey(key, true);
                Frames(1);
                Input.SetKey(key, false);
                break;
            case "touch":
                Engine.Step(() => Touch(words[1], words.Length > 2 ? float.Parse(words[2], CultureInfo.InvariantCulture) : 0f));
                break;
            case "show":
                Show();
                break;
            case "pause":
                // Pauses and resumes within one command, unlike Unity, where
                // OnApplicationPause(false) comes only when the app returns to the foreground.
                Engine.SendPause(true);
                Engine.SendPause(false);
                break;
            case "quit":
                return false;
            default:
                Engine.Print("[host] commands: wait S, tap NAME [ARG], key NAME, touch down|drag DX|up, show, pause, quit");
                break;
        }
        return !Engine.QuitRequested;
    }

    /// <summary>Calls the public handler NAME (or Component.NAME) on an active component, as its button would.</summary>
    static bool Tap(string name, object arg)
    {
        string typeName = null;
        int dot = name.IndexOf('.');
        if (dot > 0) { typeName = name.Substring(0, dot); name = name.Substring(dot + 1); }
        foreach (var mb in Engine.ActiveBehaviours())
        {
            if (typeName != null && mb.GetType().Name != typeName) continue;
            var method = mb.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance);
            var parameters = method == null ? null : method.GetParameters();
            if (method == null || parameters.Length != (arg == null ? 0 : 1) || !SceneLoader.Reachable(mb, name)) continue;
            if (arg != null && !parameters[0].ParameterType.IsInstanceOfType(arg)) continue;
            try { method.Invoke(mb, arg == null ? null : new object[] { arg }); }
            catch (TargetInvocationException e) { Engine.Error(e.InnerException); }
            return true;
        }
        return false;
    }

    /// <summary>Pointer events on the maze's ControllPanel.</summary>
    static void Touch(string what, float dx)
    {
        string handler = what == "down" ? "PointerDown" : what == "drag" ? "PointerDrag" : "PointerUp";
        // Only delta is set here; Unity's EventSystem also fills the position, the press position
        // and the pressed object.
        if (!Tap(handler, new PointerEventData { delta = new Vector2(dx, 0f) })) Engine.Print("[host] no active " + handler);
    }

    /// <summary>The scene's name and the text of every active Text.</summary>
    static void Show()
    {
        Engine.Print("[show] " + Engine.SceneName);
        foreach (var go in Engine.Objects)
        {
            var text = go.GetComponent<Text>();
            if (text == null || !go.activeInHierarchy || text.text.Length == 0) continue;
            string name = go.transform.parent == null ? go.name : go.transform.parent.gameObject.name + "/" + go.name;
            Engine.Print(string.Format("  {0}{1}: {2}", name, text.color.a < 1f ? string.Format(" (alpha {0:F2})", text.color.a) : "",
                text.text.Replace("\r", "").Replace("\n", " / ")));
        }
        var room = Engine.FindComponent<RoomManager>();
        if (room != null) ShowFloor(room);
    }

    /// <summary>The maze's floor, as Unity would draw it: the player's cell and facing, then a row a z from 17 down to 0.</summary>
    static void ShowFloor(RoomManager room)
    {
        GridPositionData player = room.PLAYER.GetGridPosition();
        Engine.Print(string.Format("[floor] {0},{1} facing {2}", player.mPosX, player.mPosZ, room.PLAYER.GetDirection()));
        for (int z = 17; z >= 0; --z)
        {
            var row = new System.Text.StringBuilder("  ");
            for (int x = 0; x < 18; ++x) row.Append(Cell(room, x, z, player));
            Engine.Print(row.ToString());
        }
    }

    /// <summary>@ the player, M a live monster, T what lies on the cell, else the block.</summary>
    static char Cell(RoomManager room, int x, int z, GridPositionData player)
    {
        if (x == player.mPosX && z == player.mPosZ) return '@';
        Monster monster = room.MONSTER_MANAGER.GetMonsterByGridPos(x, z);
        if (monster != null && monster.IsLiveMonster()) return 'M';
        if (room.TRAP_MANAGER.GetTrapByGridPos(x, z) != null) return 'T';
        switch (room.GetRoomData().GetBlock(x, z))
        {
            case BlockId.ID.ZERO: return ' ';
            case BlockId.ID.BLOCK: return '.';
            case BlockId.ID.STAIRS: return 'S';
            case BlockId.ID.POISON: return '~';
            case BlockId.ID.WILDERNESS: return ',';
            default: return '#';
        }
    }
}
