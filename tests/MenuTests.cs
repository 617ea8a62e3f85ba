using UnityEngine;
using UnityEngine.SceneManagement;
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
}
