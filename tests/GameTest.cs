using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh, with its own empty prefs file, and drives it through the
/// example's commands, as a player would.
/// </summary>
public abstract class GameTest
{
    static readonly string Prefs = Path.Combine(Path.GetTempPath(), $"superhero-city-tests-{Environment.ProcessId}.txt");

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Prefs);
        File.Delete(Prefs);
        Time.timeScale = 1;
        EngineHost.Quit = false;
        GamePlay.NextButtonClicked = false;
        MenuManager.LevelNo = 0;
        MenuManager.coinsBool = false;
        OnTriggerSCript.ActiveEenmy = false;
        OnTriggerSCript.CameraEnable = false;
        ThirdPersonOrbitCam.CameraRotate = false;
        MoveBehaviour.IsFightKick = false;
    }

    protected static void Run(params string[] lines)
    {
        foreach (var line in lines) Example.Run(line);
    }

    /// <summary>Starts the game on the menu and chooses level n.</summary>
    protected static void Level(int n)
    {
        Example.Open("Menu");
        Run("frames 1", "click MenuManager.playlevel " + n, "frames 2");
    }

    protected static GameObject Obj(string name) => Example.Find(name);
    protected static bool Shown(string name) => Obj(name).activeInHierarchy;
    protected static string Text(string name) => Obj(name).GetComponent<Text>().text;

    protected static string Output(params string[] lines)
    {
        var was = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { Run(lines); }
        finally { Console.SetOut(was); }
        return output.ToString();
    }
}
