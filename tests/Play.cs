using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh game started by the host, driven by the player's commands.</summary>
public abstract class Play
{
    protected Play()
    {
        Environment.SetEnvironmentVariable("NO_ADS", null);
        Host.Start();
    }

    protected static string Do(params string[] commands)
    {
        string output = "";
        foreach (string command in commands)
        {
            output = Host.Run(command);
            Assert.DoesNotContain("error:", output);
        }
        return output;
    }

    protected static IReadOnlyList<string> Shown => Engine.Shown;
    protected static string Pref(string key) => Engine.Prefs.TryGetValue(key, out object v) ? v.ToString() : null;
    protected static T Script<T>(string name) where T : Component => Engine.Find(name).GetComponent<T>();
    protected static bool Active(string name) => Engine.Find(name) != null;
    protected static string Texture(string name, int material = 0) => Engine.Find(name).renderer.materials[material].mainTexture?.name;

    // From the menu's level choice into level index i, past the 3 s intro camera.
    protected static void EnterLevel(int i = 1) => Do("tap menu_play", "tap L" + i, "wait 3.2");
}
