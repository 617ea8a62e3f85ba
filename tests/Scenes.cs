using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds a scene's objects as the scene file would hold them.
static class Scenes
{
    public static void Load(string name)
    {
        SceneManager.LoadScene(name);
        Time.timeScale = 1f;
        AudioListener.pause = false;
    }

    public static GameObject Make(bool active = true, string name = "GameObject")
    {
        var go = new GameObject(name);
        go.SetActive(active);
        return go;
    }

    // What the engine printed to the console while the action ran.
    public static string Printed(Action action)
    {
        var console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        try { action(); }
        finally { Console.SetOut(console); }
        return printed.ToString();
    }
}
