using EVP;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DrivingTests
{
    // The HUD's speedometer on a car going at speed m/s, after one frame.
    static SpeedoMeter Meter(float speed, float throttle)
    {
        var meter = Scenes.Make().AddComponent<SpeedoMeter>();
        meter.m_Car = Scenes.Make().AddComponent<VehicleController>();
        (meter.m_Car.speed, meter.m_Car.throttleInput) = (speed, throttle);
        meter.speedText = Scenes.Make().AddComponent<Text>();
        meter.gearText = Scenes.Make().AddComponent<Text>();
        meter.speedoMeterNeedle_texture = Scenes.Make().transform;
        meter.speedoMeterNeedle_texture.gameObject.AddComponent<Image>();
        Host.Frame(0.02f);
        return meter;
    }

    static (string, Color, string, Color, float) Shown(SpeedoMeter meter) => (meter.speedText.text, meter.speedText.color,
        meter.gearText.text, meter.gearText.color, meter.speedoMeterNeedle_texture.rotation.eulerAngles.z);

    [Fact]
    public void SpeedometerShowsKilometresGearAndNeedle()
    {
        Scenes.Load("level1");
        Assert.Equal(("43", Color.yellow, "N", Color.white, -100f), Shown(Meter(12f, 1f)));
    }

    [Fact]
    public void SpeedometerReverseAndNeedleStop()
    {
        Scenes.Load("level1");
        Assert.Equal(("108", Color.green, "R", Color.red, -200f), Shown(Meter(30f, -0.5f)));
    }

    // A speed-limit warning zone that the car enters; its ok is pressed.
    static dynamic Warning<T>() where T : MonoBehaviour, new()
    {
        Scenes.Load("level2");
        dynamic warning = Scenes.Trigger<T>();
        (warning.instructionpanal, warning.mainscreen, warning.sppedcheck, warning.finishpoint) =
            (Scenes.Make(false), Scenes.Make(), Scenes.Make(false), Scenes.Make(false));
        if (warning is warningpanal)
        {
            warning.checkpost = Scenes.Make();
            warning.checkpost.AddComponent<Animator>().enabled = false;
        }
        Host.Enter(warning.gameObject, Scenes.Player());
        Assert.Equal((true, false, 0f), (warning.instructionpanal.activeSelf, warning.mainscreen.activeSelf, Time.timeScale));
        warning.ok();
        Assert.Equal((false, true, 1f), (warning.instructionpanal.activeSelf, warning.mainscreen.activeSelf, Time.timeScale));
        Assert.Equal((true, true, false), (warning.sppedcheck.activeSelf, warning.finishpoint.activeSelf, warning.gameObject.activeSelf));
        return warning;
    }

    [Fact]
    public void WarningPanelsStopTheCarThenStartTheSpeedCheck()
    {
        Assert.True(Warning<warningpanal>().checkpost.GetComponent<Animator>().enabled);
        Warning<warningpanal1>();
    }

    // A speed check reading the speedometer at speed m/s; tells whether the level failed.
    static bool Failed<T>(float speed) where T : MonoBehaviour, new()
    {
        Scenes.Load("level2");
        var meter = Meter(speed, 1f);
        dynamic check = Scenes.Make().AddComponent<T>();
        (check.speedcheck, check.onscreen, check.levelfailed, check.levelfailedtext) =
            (meter.gameObject, Scenes.Make(), Scenes.Make(false), Scenes.Make(false));
        Host.Frame(0.02f);
        bool failed = check.levelfailed.activeSelf;
        Assert.Equal((failed, !failed, failed), (check.levelfailedtext.activeSelf, check.onscreen.activeSelf, Time.timeScale == 0f && AudioListener.pause));
        return failed;
    }

    [Fact]
    public void SpeedChecksFailTheLevel()
    {
        Assert.True(Failed<speedometercheck>(12.6f));   // 45 km/h
        Assert.True(Failed<speedometercheck1>(5.6f));   // 20 km/h
    }

    [Fact]
    public void SpeedChecksLetTheLimitsPass()
    {
        Assert.False(Failed<speedometercheck>(12.3f));  // 44 km/h
        Assert.False(Failed<speedometercheck1>(5.9f));  // 21 km/h
    }

    // A finish point that the car enters; tells the level-cleared panel and the HUD.
    static (bool, bool) Finish<T>() where T : MonoBehaviour, new()
    {
        Scenes.Load("level4");
        dynamic finish = Scenes.Trigger<T>();
        (finish.levelcleared, finish.onscreen) = (Scenes.Make(false), Scenes.Make());
        Host.Enter(finish.gameObject, Scenes.Player());
        return (finish.levelcleared.activeSelf, finish.onscreen.activeSelf);
    }

    [Fact]
    public void FinishPointsClearTheLevelOrSwitchTheCamera()
    {
        Assert.Equal((true, false), Finish<finishpoint>());
        Assert.Equal((1f, false), (Time.timeScale, AudioListener.pause));
        Assert.Equal((true, false), Finish<carfinishpoint>());
        Assert.Equal((0f, true), (Time.timeScale, AudioListener.pause));

        Scenes.Load("level5");
        var switcher = Scenes.Trigger<finishpoint1>();
        (switcher.camera1, switcher.camera2, switcher.checkpostspeedlimit) = (Scenes.Make(), Scenes.Make(false), Scenes.Make());
        Host.Enter(switcher.gameObject, Scenes.Player());
        Assert.Equal((false, true, false), (switcher.camera1.activeSelf, switcher.camera2.activeSelf, switcher.checkpostspeedlimit.activeSelf));
        Assert.Equal((0.3f, true), (Time.timeScale, AudioListener.pause));
    }
}
