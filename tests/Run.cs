using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A run of the example in this process: a fresh phone (device folder), the web folder, scene 0.</summary>
static class Run
{
    public static readonly string Root = FindRoot();

    static string FindRoot()
    {
        string dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "Brwanjeya.slnx"))) dir = Path.GetDirectoryName(dir);
        return dir;
    }

    /// <summary>Starts a run on a new phone, or on the given device folder (the same phone again).</summary>
    public static string Start(string device = null, int seed = 1, string fbUser = null, bool internet = true)
    {
        device = device ?? Directory.CreateTempSubdirectory("device").FullName;
        Environment.SetEnvironmentVariable("BRW_DEVICE_DIR", device);
        Environment.SetEnvironmentVariable("BRW_RANDOM_SEED", seed.ToString());
        Environment.SetEnvironmentVariable("BRW_FB_USER", fbUser);
        Environment.SetEnvironmentVariable("BRW_WEB_DIR", internet ? Path.Combine(Root, "web") : Path.Combine(device, "no-web"));
        ChooseGameType.Level = 0;
        Program.Start();
        return device;
    }

    public static void Do(params string[] lines)
    {
        foreach (string line in lines) Program.Execute(line);
    }

    public static void NoErrors()
    {
        Assert.Empty(Engine.Errors);
    }
}
