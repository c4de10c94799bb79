using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game at the menu with no saved progress and plays it with the example's
/// commands; a command that logs an exception fails the test.
/// </summary>
public abstract class GameTest
{
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        Host.Start();
    }

    protected string Play(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (string command in commands)
        {
            Host.Run(command);
        }
        string said = output.ToString().Substring(from);
        Assert.DoesNotContain("Exception", said);
        Assert.DoesNotContain("cannot:", said);
        return said;
    }

    protected static T Get<T>(string name) where T : class => GameObject.Find(name).GetComponent<T>();

    protected static PlayArea Area => Get<PlayArea>("MainCamera");

    /// <summary>Opens the level select with levels 1..unlocked open.</summary>
    protected void LevelSelect(int unlocked = 2)
    {
        Play("click Menu Play", "wait 0.1");
        PlayerPrefs.SetInt("unlockLevel", unlocked);
    }

    /// <summary>Starts the level from the level select and closes its mission card.</summary>
    protected void StartLevel(int level)
    {
        LevelSelect(Math.Max(level, 2));
        Play("click MainCamera level" + level, "click MainCamera TaskCancelClick", "wait 0.02");
    }

    /// <summary>Wires the accelerator and brake, which happens 0.5 s after the card closes.</summary>
    protected void StartDriving(int level)
    {
        StartLevel(level);
        Play("wait 0.5");
    }

    protected static CarDriver Truck(int index) => Area.UserCar[index].GetComponent<CarDriver>();
}
