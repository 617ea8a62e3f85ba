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

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Host.Frame(0.1f);
    }

    // The car as the triggers see it: tagged "Player", with a collider.
    public static Collider Player()
    {
        var car = Make(name: "Player");
        car.tag = "Player";
        return car.AddComponent<BoxCollider>();
    }

    // A trigger zone with the script on it.
    public static T Trigger<T>() where T : MonoBehaviour, new()
    {
        var zone = Make();
        zone.AddComponent<BoxCollider>();
        return zone.AddComponent<T>();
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
