/*
 * Checks the ad waiter frame by frame: each case reloads a scene, sets UnityAdsHelper's static
 * flags and ready placements, then asserts on what the engine printed. A small CarLight subclass
 * exposes the protected light switches and car reference so a test can call them.
 */
using EVP;
using UnityEngine;
using Xunit;

public class ServiceTests
{
    // The ad waiter on a scene just loaded, with the ad service's state as given.
    static UnityAdsOnLoad Ads(bool supported, bool initialized, string placementId = "video")
    {
        Scenes.Load("start");
        (UnityAdsHelper.isSupported, UnityAdsHelper.isInitialized) = (supported, initialized);
        UnityAdsHelper.readyPlacements.Clear();
        var ads = Scenes.Make().AddComponent<UnityAdsOnLoad>();
        ads.placementId = placementId;
        return ads;
    }

    [Fact]
    public void AdOnLoadWaitsForInitializationThenForThePlacement()
    {
        var ads = Ads(true, false);
        // At 0.1 s per frame, 20 frames are two seconds with initialization pending and nothing
        // printed.
        Assert.Equal("", Scenes.Printed(() => Scenes.Frames(20)));
        UnityAdsHelper.isInitialized = true;
        Assert.Contains("finished initializing", Scenes.Printed(() => Scenes.Frames(10)));
        UnityAdsHelper.readyPlacements.Add("video");
        Assert.Contains("Ads for video are available and ready.", Scenes.Printed(() => Scenes.Frames(10)));
    }

    [Fact]
    public void AdOnLoadGivesUpAtItsTimeoutsOrWhenUnsupportedOrDestroyed()
    {
        Ads(false, true);
        UnityAdsHelper.readyPlacements.Add("video");
        Assert.Equal("", Scenes.Printed(() => Scenes.Frames(10)));

        Ads(true, false).initTimeout = 2f;
        // 19 frames reach 1.9 s, under the 2 s timeout; the next 10 pass it.
        Assert.Equal("", Scenes.Printed(() => Scenes.Frames(19)));
        Assert.Contains("Warning: Unity Ads failed to initialize", Scenes.Printed(() => Scenes.Frames(10)));

        Ads(true, false).initTimeout = 0f;
        // With a zero timeout, 300 frames (30 s) must stay silent.
        Assert.Equal("", Scenes.Printed(() => Scenes.Frames(300)));

        // An empty placement id makes the timeout warning name the default placement.
        Ads(true, true, "").showTimeout = 1f;
        Assert.Contains("Warning: Unity Ads failed to be ready in a timely manner. An ad for the default ad placement",
            Scenes.Printed(() => Scenes.Frames(20)));

        var ads = Ads(true, true);
        Scenes.Frames(1);
        // Destroyed after one frame, so a placement that becomes ready later must print nothing.
        Object.Destroy(ads.gameObject);
        Scenes.Frames(1);
        UnityAdsHelper.readyPlacements.Add("video");
        Assert.Equal("", Scenes.Printed(() => Scenes.Frames(10)));
    }

    class HeadLight : CarLight
    {
        public void On() => lightOn();
        public void Off() => lightOff();
        public CarControl car => m_car;
    }

    [Fact]
    public void CarLightSwitchesItsOwnLight()
    {
        Scenes.Load("level1");
        var car = Scenes.Make().AddComponent<CarControl>();
        var lamp = Scenes.Make();
        lamp.transform.parent = car.transform;
        var light = lamp.AddComponent<Light>();
        var headLight = lamp.AddComponent<HeadLight>();
        // The light must find the CarControl on its parent object.
        Assert.Same(car, headLight.car);
        headLight.Off();
        Assert.False(light.enabled);
        headLight.On();
        Assert.True(light.enabled);
    }
}
