using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MainMenuFreezesAndPlayLoadsLevelSelect()
    {
        Scenes.Load("start");
        var menu = Scenes.Make().AddComponent<controller>();
        menu.loadingpanal = Scenes.Make(false);
        Host.Frame(0.02f);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);

        menu.More();
        var more = Application.lastURL;
        menu.Rate();
        Assert.StartsWith("https://", more);
        Assert.NotEqual(more, Application.lastURL);
        Assert.Contains("quit", Scenes.Printed(menu.Exit));

        var loading = menu.loadingpanal;
        menu.Play();
        Assert.True(loading.activeSelf);
        Assert.Equal("levelselect", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LevelSelectSwitchesPanelsAndLoadsScenes()
    {
        Scenes.Load("levelselect");
        var select = Scenes.Make().AddComponent<controller>();
        (select.missionpanal, select.levelpanal, select.levelone, select.leveltwo, select.levelthree, select.loadingpanal) =
            (Scenes.Make(), Scenes.Make(false), Scenes.Make(false), Scenes.Make(false), Scenes.Make(true), Scenes.Make(false));
        (bool, bool, bool, bool, bool) Shown() => (select.missionpanal.activeSelf, select.levelpanal.activeSelf,
            select.levelone.activeSelf, select.leveltwo.activeSelf, select.levelthree.activeSelf);

        select.Missiontwo();
        Assert.Equal((false, true, false, true, true), Shown());
        select.backselectionlevels();
        Assert.Equal((true, false, false, false, false), Shown());

        select.Level9();
        Assert.True(select.loadingpanal.activeSelf);
        Assert.Equal("level9", SceneManager.GetActiveScene().name);
        select.backselection();
        Assert.Equal("start", SceneManager.GetActiveScene().name);
    }

    static readonly FieldInfo[] buttons = typeof(levelmanager).GetFields().Where(f => f.FieldType == typeof(Button)).ToArray();

    // A level select whose buttons start locked, after one frame with the progress saved (or none).
    static levelmanager Levels(int? saved, int inspector = 0)
    {
        Scenes.Load("levelselect");
        PlayerPrefs.DeleteAll();
        if (saved != null)
            PlayerPrefs.SetInt("level1", saved.Value);
        var levels = Scenes.Make().AddComponent<levelmanager>();
        levels.levelmanage = inspector;
        foreach (var field in buttons)
        {
            var button = Scenes.Make(name: field.Name).AddComponent<Button>();
            button.interactable = false;
            field.SetValue(levels, button);
        }
        Host.Frame(0.02f);
        return levels;
    }

    static string Unlocked(levelmanager levels) =>
        string.Join(" ", buttons.Where(f => ((Button)f.GetValue(levels)).interactable).Select(f => f.Name));

    [Fact]
    public void SavedProgressUnlocksLevelsAndLevelButtonsSaveIt()
    {
        var levels = Levels(6);
        Assert.Equal("level2 level3 level4 level5 level6 level7 missiontwo missionthree", Unlocked(levels));

        levels.levelbutton9();
        Assert.Equal(9, PlayerPrefs.GetInt("level1", 0));
        // Replaying an earlier level keeps the later progress.
        levels.levelbutton1();
        Assert.Equal(9, PlayerPrefs.GetInt("level1", 0));
        Host.Frame(0.02f);
        Assert.Contains("level10", Unlocked(levels));
    }

    [Fact]
    public void ProgressUnlocksByItsSteps()
    {
        Assert.Equal("", Unlocked(Levels(0)));
        Assert.Equal("level2 level3 level4 missiontwo", Unlocked(Levels(3)));
        Assert.Equal(string.Join(" ", buttons.Select(f => f.Name)), Unlocked(Levels(9)));
        // Nothing saved: the inspector value stays.
        Assert.Equal("level2 level3", Unlocked(Levels(null, 2)));
    }

    [Fact]
    public void InLevelMenuStartsPausesResumesAndLeaves()
    {
        Scenes.Load("level3");
        var level = Scenes.Make().AddComponent<controller>();
        (level.instructionpanal, level.mainscreen, level.pausepanal) = (Scenes.Make(), Scenes.Make(false), Scenes.Make(false));
        (bool, bool, bool, float, bool) Shown() => (level.instructionpanal.activeSelf, level.mainscreen.activeSelf,
            level.pausepanal.activeSelf, Time.timeScale, AudioListener.pause);
        Host.Frame(0.02f);
        Assert.Equal((true, false, false, 0f, true), Shown());

        level.ok();
        Assert.Equal((false, true, false, 1f, false), Shown());
        level.pausecharacter();
        Assert.Equal((false, false, true, 0f, true), Shown());
        level.resume();
        Assert.Equal((false, true, false, 1f, false), Shown());

        level.restart();
        Assert.Equal("level3", SceneManager.GetActiveScene().name);
        Assert.False(level.mainscreen);
        level.home();
        Assert.Equal("start", SceneManager.GetActiveScene().name);
        level.Next();
        Assert.Equal("levelselect", SceneManager.GetActiveScene().name);
    }
}
