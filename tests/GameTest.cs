using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays the game through the host, with its own saved progress and output.</summary>
public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        PlayerPrefs.Path = System.IO.Path.GetTempFileName();
        Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
        Social.Best.Clear();
        Social.SignInSucceeds = true;
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(PlayerPrefs.Path);
    }

    /// <summary>What the game printed since the last call.</summary>
    protected string Printed()
    {
        string text = output.ToString();
        output.GetStringBuilder().Clear();
        return text;
    }

    /// <summary>Starts the game with this progress saved, and lets scene 0 hand over to scene 1.</summary>
    protected static void Start(params (string key, int value)[] saved)
    {
        foreach (var (key, value) in saved) PlayerPrefs.SetInt(key, value);
        Host.Start();
        Run("wait 1.5");
    }

    /// <summary>A returning player, past the tutorial.</summary>
    protected static void StartAgain(params (string key, int value)[] saved) =>
        Start(saved.Prepend(("FIRST_TIME", 1)).ToArray());

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines) Host.Run(line);
    }

    protected static GameObject Find(string path) => Host.Path(path);
    protected static T Get<T>(string path) => Host.Path(path).GetComponent<T>();
    protected static string TextOf(string path) => Get<Text>(path).text;
    protected static Script_Points Points => Get<Script_Points>("SCRIPT_SCORE");
    protected static Script_Options Options => Get<Script_Options>("SCRIPT_LIBRARY");
    protected static Script_Character_Library.CHARACTERS[] Characters => Get<Script_Character_Library>("SCRIPT_LIBRARY").CHARACTER;

    /// <summary>The jars of the set in play.</summary>
    protected static Sript_Jar_Identity[] Jars() =>
        Find("GRP_BASE/0/0").transform.Cast<Transform>().Select(slot => slot.GetChild(0).GetComponent<Sript_Jar_Identity>()).ToArray();

    protected static string JarPath(int id) => "GRP_BASE/0/0/" + Array.FindIndex(Jars(), j => j.ID == id) + "/0";

    /// <summary>Shows the balls with the start button (or the show-balls button) and lets the jars shuffle.</summary>
    protected static void ShowBalls(bool first = false) =>
        Run(first ? "click Canvas_UI/GRP_BUTTONS/BUTTON_START" : "click Canvas_UI/BUTTON_SHOW_BALLS", "wait 3");

    /// <summary>Taps every jar that holds a ball, and waits for the next set.</summary>
    protected static void FindBalls()
    {
        for (int i = 0; i < Jars().Length; i++)
            if (Jars()[i].ID == 1) Run($"tap GRP_BASE/0/0/{i}/0");
        Run("wait 2");
    }
}
