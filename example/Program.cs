using System;
using System.Collections.Generic;
using EVP;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Does what the engine does for the game: loads the first scene, builds the objects that each
// scene holds with the scripts on them and their fields wired, plays frames and presses the
// buttons a player would, printing what each step shows.
public static class Program
{
    static GameObject Make(string name, bool active = true)
    {
        var go = new GameObject(name);
        go.SetActive(active);
        return go;
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Host.Frame(0.02f);
    }

    static string Scene() => SceneManager.GetActiveScene().name;

    public static void Main()
    {
        SceneManager.LoadScene("start");
        var menu = Make("controller").AddComponent<controller>();
        menu.loadingpanal = Make("loadingpanal", false);
        Frames(1);
        Console.WriteLine("{0}: time scale {1}, audio paused {2}", Scene(), Time.timeScale, AudioListener.pause);

        var loading = menu.loadingpanal;
        menu.Play();
        Console.WriteLine("Play: loading panel shown {0}, scene {1}", loading.activeSelf, Scene());

        var select = Make("controller").AddComponent<controller>();
        select.missionpanal = Make("missionpanal");
        select.levelpanal = Make("levelpanal", false);
        select.levelone = Make("levelone", false);
        select.leveltwo = Make("leveltwo", false);
        select.levelthree = Make("levelthree", false);
        select.loadingpanal = Make("loadingpanal", false);
        var levels = Make("levelmanager").AddComponent<levelmanager>();
        var buttons = new List<Button>();
        Button Locked(string name)
        {
            var button = Make(name).AddComponent<Button>();
            button.interactable = false;
            buttons.Add(button);
            return button;
        }
        levels.level2 = Locked("level2");
        levels.level3 = Locked("level3");
        levels.level4 = Locked("level4");
        levels.level5 = Locked("level5");
        levels.level6 = Locked("level6");
        levels.level7 = Locked("level7");
        levels.level8 = Locked("level8");
        levels.level9 = Locked("level9");
        levels.level10 = Locked("level10");
        levels.missiontwo = Locked("missiontwo");
        levels.missionthree = Locked("missionthree");
        PlayerPrefs.SetInt("level1", 3);
        Frames(1);
        Console.WriteLine("{0}: saved progress {1} unlocks {2}", Scene(), levels.levelmanage,
            string.Join(", ", buttons.FindAll(b => b.interactable).ConvertAll(b => b.gameObject.name)));

        select.Missionone();
        Console.WriteLine("Missionone: level panel {0}, mission one's levels {1}, mission list {2}",
            select.levelpanal.activeSelf, select.levelone.activeSelf, select.missionpanal.activeSelf);
        select.Level1();
        Console.WriteLine("Level1: scene {0}", Scene());

        var car = Make("Player");
        car.tag = "Player";
        var vehicle = car.AddComponent<VehicleController>();
        var body = car.AddComponent<BoxCollider>();
        var hud = Make("mainscreen", false);
        var speedo = Make("speedometer");
        speedo.transform.parent = hud.transform;
        var meter = speedo.AddComponent<SpeedoMeter>();
        meter.m_Car = vehicle;
        meter.speedText = Make("speedText").AddComponent<Text>();
        meter.gearText = Make("gearText").AddComponent<Text>();
        meter.speedoMeterNeedle_texture = Make("needle").transform;
        meter.speedoMeterNeedle_texture.gameObject.AddComponent<Image>();
        var level = Make("controller").AddComponent<controller>();
        level.instructionpanal = Make("instructionpanal");
        level.mainscreen = hud;
        level.pausepanal = Make("pausepanal", false);
        var finish = Make("carfinishpoint");
        finish.AddComponent<BoxCollider>();
        var finishpoint = finish.AddComponent<carfinishpoint>();
        finishpoint.onscreen = hud;
        finishpoint.levelcleared = Make("levelcleared", false);
        Frames(1);
        Console.WriteLine("{0}: instructions shown {1}, time scale {2}", Scene(), level.instructionpanal.activeSelf, Time.timeScale);

        level.ok();
        Console.WriteLine("ok: instructions shown {0}, HUD shown {1}, time scale {2}", level.instructionpanal.activeSelf,
            hud.activeSelf, Time.timeScale);
        vehicle.speed = 15f;
        vehicle.throttleInput = 1f;
        Frames(10);
        Console.WriteLine("Driving at {0} m/s: speed {1} km/h, gear {2}, needle {3} degrees", vehicle.speed,
            meter.speedText.text, meter.gearText.text, meter.speedoMeterNeedle_texture.rotation.eulerAngles.z);

        level.pausecharacter();
        Console.WriteLine("pausecharacter: pause panel {0}, time scale {1}, audio paused {2}", level.pausepanal.activeSelf,
            Time.timeScale, AudioListener.pause);
        level.resume();
        Console.WriteLine("resume: pause panel {0}, time scale {1}, audio paused {2}", level.pausepanal.activeSelf,
            Time.timeScale, AudioListener.pause);

        Host.Enter(finish, body);
        Console.WriteLine("Car at the finish: level cleared {0}, HUD shown {1}, time scale {2}",
            finishpoint.levelcleared.activeSelf, hud.activeSelf, Time.timeScale);
        level.Next();
        Console.WriteLine("Next: scene {0}", Scene());
    }
}
