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

    /// <summary>Runs typed commands, one a line; no error may be printed on the way.</summary>
    public static void Run(params string[] lines)
    {
        foreach (string line in lines) Host.Run(line);
        Assert.Empty(Engine.Errors);
    }

    public static T Find<T>() where T : Component
    {
        return Engine.Objects.Select(go => go.GetComponent<T>()).First(c => c != null);
    }

    public static bool Printed(string text) { return Engine.Output.Any(line => line.Contains(text)); }

    /// <summary>A fresh player: a first game with default settings.</summary>
    public static void NewPlayer()
    {
        Global.Instance.GetSystemSD().InitSystemSaveData();
        Global.Instance.GetPlayerSD().InitPlayerSaveData();
        Global.Instance.SetEnglishFlg(true);
    }
}
