using System;
using UnityEngine;

/// <summary>
/// The start: does the Unity player's part. Registers the scenes, loads the first one, runs the frame loop, then
/// quits and prints the save data (kept in PlayerPrefs.txt in the working folder, read back on the next run).
/// Arguments: --pro (the title page's hasPro: go through the Loading scene), --seconds N (default 20), and
/// Key=Value for save data the device already holds (Tutorial=1: a player who finished the tutorial).
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        bool hasPro = Array.IndexOf(args, "--pro") >= 0;
        int at = Array.IndexOf(args, "--seconds");
        float seconds = at >= 0 && at + 1 < args.Length ? float.Parse(args[at + 1]) : 20f;
        foreach (string arg in args)
        {
            string[] kv = arg.Split('=', 2);
            if (kv.Length < 2) continue;
            if (int.TryParse(kv[1], out int i)) PlayerPrefs.SetInt(kv[0], i); else PlayerPrefs.SetString(kv[0], kv[1]);
        }

        Scenes.Register(hasPro);
        PlayerLoop.SceneLoaded += name => Console.WriteLine("[{0,6:F2}s] scene loaded: {1}", Time.realtimeSinceStartup, name);
        PlayerLoop.LoadScene(Scenes.BuildOrder[0]);
        PlayerLoop.Run(seconds);
        PlayerLoop.Quit();

        Console.WriteLine("save data:");
        foreach (var entry in PlayerPrefs.All()) Console.WriteLine("  {0} = {1}", entry.Key, entry.Value);
        return 0;
    }
}
