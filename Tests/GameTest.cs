using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's and the game's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the program as the example does, on a new scene and a new activity.
public abstract class GameTest
{
    internal AndroidJavaObject Activity = new AndroidJavaObject();

    protected GameTest()
    {
        Start(keepSettings: false);
    }

    // A new run of the program, with or without the settings that the last run saved.
    protected void Start(bool keepSettings)
    {
        if (!keepSettings)
        {
            File.Delete(PlayerPrefs.file);
        }
        GameObject.all.Clear();
        Application.isQuitting = false;
        AndroidJavaObject.currentActivity = Activity;
        Program.Start();
    }

    internal static string Run(string line)
    {
        return Program.Run(line);
    }
}
