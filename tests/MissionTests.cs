using EVP;
using UnityEngine;
using Xunit;

public class MissionTests
{
    [Fact]
    public void PickUpSwitchesToHarleyQuinnAndBack()
    {
        Scenes.Load("level6");
        var player = Scenes.Player();
        player.transform.position = new Vector3(10f, 0f, 0f);
        var pause = player.gameObject.AddComponent<RigidbodyPause>();
        var harley = Scenes.Make();
        var animation = harley.AddComponent<Animation>();
        animation.enabled = false;
        var follow = harley.AddComponent<FollowTarget>();
        (follow.enabled, follow.autoTargetPlayer, follow.speed) = (false, true, 4f);
        var stop = Scenes.Trigger<checkpoint>();
        var marker = stop.gameObject.AddComponent<MapMarker>();
        (stop.harlyquinn, stop.onscreen, stop.camera1, stop.camera2, stop.car) = (harley, Scenes.Make(), Scenes.Make(), Scenes.Make(false), player.gameObject);

        Host.Enter(stop.gameObject, player);
        Assert.Equal((false, true, true, true, true, false, false, false), (stop.camera1.activeSelf, stop.camera2.activeSelf,
            pause.pause, animation.enabled, follow.enabled, stop.onscreen.activeSelf, marker.enabled, marker.isActive));
        Host.Frame(1f);
        Assert.False(stop);
        Assert.Equal(4f, harley.transform.position.x, 3);

        var queen = Scenes.Trigger<pickupqueen>();
        (queen.harlyquinn, queen.camera1, queen.camera2, queen.car, queen.onscreen, queen.finishline) =
            (harley, stop.camera1, stop.camera2, player.gameObject, stop.onscreen, Scenes.Make(false));
        var box = Scenes.Make().AddComponent<BoxCollider>();
        box.gameObject.tag = "Box";
        Host.Enter(queen.gameObject, box);
        Assert.Equal((true, false, false, false, true, true, false), (stop.camera1.activeSelf, stop.camera2.activeSelf, pause.pause,
            harley.activeSelf, stop.onscreen.activeSelf, queen.finishline.activeSelf, queen.gameObject.activeSelf));
    }

    [Fact]
    public void FollowTargetStopsOnTheTargetAndWaitsWhileFrozen()
    {
        Scenes.Load("level6");
        var follow = Scenes.Make().AddComponent<FollowTarget>();
        follow.target = Scenes.Make().transform;
        follow.target.position = new Vector3(0f, 3f, 0f);
        follow.speed = 5f;
        Time.timeScale = 0f;
        Host.Frame(1f);
        Assert.Equal(0f, follow.transform.position.y);
        Time.timeScale = 1f;
        Host.Frame(1f);
        Assert.Equal(3f, follow.transform.position.y);
    }

    // A bomb zone of plantbomb or plantbomb1 with its bomb, doors and panels.
    static dynamic Bomb<T>() where T : MonoBehaviour, new()
    {
        Scenes.Load("level7");
        dynamic zone = Scenes.Trigger<T>();
        (zone.Bomb, zone.Bombmodel, zone.popup, zone.door1, zone.door2, zone.mainscreen, zone.efx) =
            (Scenes.Make(false), Scenes.Make(), Scenes.Make(false), Scenes.Make(), Scenes.Make(), Scenes.Make(), Scenes.Make());
        zone.Bomb.AddComponent<ExplosiveObject>().hitPoints = 100f;
        zone.Bomb.AddComponent<MeshCollider>();
        zone.door1.AddComponent<Animator>().enabled = false;
        zone.door2.AddComponent<Animator>().enabled = false;
        return zone;
    }

    // The doors' animators, the bomb's collider and model, and the zone.
    static (bool, bool, bool, bool, bool) Blast(dynamic zone) => (zone.door1.GetComponent<Animator>().enabled,
        zone.door2.GetComponent<Animator>().enabled, zone.Bomb.GetComponent<MeshCollider>().enabled, zone.Bombmodel.activeSelf, zone.gameObject.activeSelf);

    [Fact]
    public void PlantedBombOpensTheDoorsOnceDestroyed()
    {
        var zone = Bomb<plantbomb>();
        Host.Enter(zone.gameObject, Scenes.Player());
        Assert.Equal((true, true, false, false, false), (zone.Bomb.activeSelf, zone.popup.activeSelf, zone.mainscreen.activeSelf,
            zone.efx.activeSelf, zone.gameObject.GetComponent<BoxCollider>().enabled));
        Time.timeScale = 0.3f;
        zone.ok();
        Assert.Equal((true, false, 1f), (zone.mainscreen.activeSelf, zone.popup.activeSelf, Time.timeScale));

        zone.Bomb.GetComponent<ExplosiveObject>().hitPoints = 0f;
        Host.Frame(0.1f);
        Assert.Equal((true, true, false, false, false), Blast(zone));
    }

    [Fact]
    public void SecondBombShowsItsPopUpOnceAndWaitsForTheBlast()
    {
        var zone = Bomb<plantbomb1>();
        zone.enemy = Scenes.Make(false);
        zone.Bomb.GetComponent<ExplosiveObject>().hitPoints = 1f;
        var player = Scenes.Player();
        Host.Enter(zone.gameObject, player);
        zone.ok();
        Host.Enter(zone.gameObject, player);
        Host.Frame(0.1f);
        Assert.Equal((false, false), (zone.popup.activeSelf, zone.enemy.activeSelf));
        Assert.Equal((false, false, true, true, true), Blast(zone));

        zone.Bomb.GetComponent<ExplosiveObject>().hitPoints = -5f;
        Host.Frame(0.1f);
        Assert.True(zone.enemy.activeSelf);
        Assert.Equal((true, true, false, false, false), Blast(zone));
    }

    [Fact]
    public void ClearedEnemiesBringTheNextObject()
    {
        Scenes.Load("level8");
        var box = Scenes.Make().AddComponent<emptybox>();
        box.enemy = Scenes.Make().transform;
        box.nextobject = Scenes.Make(false);
        var enemies = new[] { Scenes.Make(), Scenes.Make() };
        foreach (var enemy in enemies)
            enemy.transform.parent = box.enemy;
        Object.Destroy(enemies[0]);
        Scenes.Frames(2);
        Assert.False(box.nextobject.activeSelf);
        Object.Destroy(enemies[1]);
        Scenes.Frames(2);
        Assert.True(box.nextobject.activeSelf);
    }

    // The chase with the swat car at distance units; tells whether the level failed.
    static bool ChaseFails(float distance)
    {
        Scenes.Load("level9");
        var chase = Scenes.Make().AddComponent<exampleclass>();
        chase.swatcar = Scenes.Make().transform;
        chase.swatcar.position = new Vector3(0f, 0f, distance);
        (chase.mainscreen, chase.levelfailed) = (Scenes.Make(), Scenes.Make(false));
        Host.Frame(0.1f);
        bool failed = chase.levelfailed.activeSelf;
        Assert.Equal((!failed, failed), (chase.mainscreen.activeSelf, Time.timeScale == 0f && AudioListener.pause));
        return failed;
    }

    [Fact]
    public void ChaseFailsWhenTheSwatCarIsTooNearOrTooFar()
    {
        Assert.True(ChaseFails(20f));
        Assert.False(ChaseFails(30f));
        Assert.True(ChaseFails(55f));
    }
}
