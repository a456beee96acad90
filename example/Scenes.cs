using System;
using System.Linq;
using Spine.Unity;
using UnityEngine;

// Builds each scene's objects as its scene file would hold them.
public static class Scenes
{
    static GameObject Object(string name, float x, float y, Transform parent = null)
    {
        var o = new GameObject(name);
        o.transform.SetParent(parent);
        o.transform.localPosition = new Vector3(x, y);
        return o;
    }

    static T Add<T>(string name, float x, float y, Transform parent = null) where T : Component, new()
    {
        return Object(name, x, y, parent).AddComponent<T>();
    }

    public static void Home()
    {
        Engine.Clear();
        Add<HomeController>("HomeController", 0, 0);
    }

    public static MapController Map()
    {
        Engine.Clear();
        Add<UICamera>("UICamera", 0, 0).gameObject.AddComponent<Camera>();
        var content = Object("Content", 0, 0).AddComponent<RectTransform>();
        content.sizeDelta = new Vector2(0, 4000);
        var levelButtons = Object("LevelButtons", 0, 0, content).transform;
        for (var level = 1; level <= 20; level++) Object("Level" + level, 0, level * 200 - 100, levelButtons);

        var rate = Add<RateDialog>("RateDialog", 0, 0);
        var shop = Add<ShopDialog>("ShopDialog", 0, 0);
        var tabs = shop.gameObject.AddComponent<TabBehaviour>();
        tabs.contents = Object("Tabs", 0, 0, shop.transform).transform;
        Object("Tab0", 0, 0, tabs.contents);
        Object("Tab1", 0, 0, tabs.contents);
        Engine.Prefab(rate.gameObject);
        Engine.Prefab(shop.gameObject);
        Add<DialogController>("DialogController", 0, 0).dialogPrefabs = new Dialog[] { rate, shop };

        var map = Add<MapController>("MapController", 0, 0);
        map.levelButtons = levelButtons;
        map.content = content;
        return map;
    }

    public static void Level()
    {
        Engine.Clear();
        Add<MainController>("MainController", 0, 0);
        var cannon = Add<BallShooter>("Cannon", 0, -4).gameObject;
        cannon.tag = "Cannon";

        var ball = Add<Sphere>("Ball", 0, 0);
        ball.gameObject.tag = "Sphere";
        ball.gameObject.AddComponent<Collider>().radius = 0.25f;
        ball.speed = 10;
        Engine.Prefab(ball.gameObject);
        Add<SphereController>("SphereController", 0, 0).spherePrefab = ball;
        var sound = Add<Sound>("Sound", 0, 0);
        sound.gameObject.AddComponent<AudioSource>();
        sound.othersClips = Enum.GetNames<Sound.Others>().Select(clip => new AudioClip { name = clip }).ToArray();
        var utils = Add<MonoUtils>("MonoUtils", 0, 0);
        utils.boss2Fire = Engine.Prefab(Object("Boss2Fire", 0, 0));
        utils.boss2FireHit = Engine.Prefab(Object("Boss2FireHit", 0, 0));
        utils.bombExplosion = Engine.Prefab(Object("BombExplosion", 0, 0));

        var boss1 = Add<Boss1>("Boss1", 6, 3);
        boss1.gameObject.AddComponent<Animator>();
        boss1.fireTr = Object("FirePoint", 0, -1, boss1.transform).transform;
        boss1.fireInterval = 3;

        var boss1plus = Add<Boss1plus>("Boss1plus", 2, 3);
        boss1plus.gameObject.AddComponent<Animator>();
        boss1plus.fireTr = Object("FirePoint", 0, -1.5f, boss1plus.transform).transform;
        boss1plus.ballType = Sphere.Type.Blue;
        boss1plus.hits = 3;
        Add<Boss1Plus_hit>("HitBox", 0, 0, boss1plus.transform).gameObject.AddComponent<Collider>().radius = 1;
        var tiki = boss1plus.gameObject.AddComponent<MovingBossTiki>();
        tiki.pos1 = tiki.startPos = Object("TikiPos1", 2, 3).transform;
        tiki.pos2 = Object("TikiPos2", 4, 3).transform;
        tiki.pos3 = Object("TikiPos3", 3, 4).transform;
        tiki.haidiem = true;
        tiki.speed = 2;
        tiki.minDelay = tiki.maxDelay = 1;

        var boss2 = Add<Boss2>("Boss2", 0, 0);
        boss2.gameObject.AddComponent<SkeletonAnimation>().AnimationName = "idle";
        boss2.fireTr = Object("FirePoint", 0, -1, boss2.transform).transform;
        boss2.positions = new[] { new Vector3(-3, 1), new Vector3(3, 1) };
        boss2.fireSpeed = 5;
        boss2.fireInterval = 4;
        boss2.heartStrength = 2;
        boss2.HUD = Object("HUD", 0, 0);
        for (var i = 0; i < 3; i++)
            Object("Mask", 0, 0, Object("Heart" + i, 0, 0, boss2.HUD.transform).transform).AddComponent<RectTransform>().sizeDelta = new Vector2(100, 20);

        var flower = Add<Flowerboster>("Flower", 0, 0);
        flower.vitridung = flower.transform;
        flower.gameObject.AddComponent<Rigidbody>();
        flower.gameObject.AddComponent<Collider>();
        Engine.Prefab(flower.gameObject);
        var booter = Add<HoaBooter>("HoaBooter", -2, 5);
        booter.skeletonAnimation = booter.gameObject.AddComponent<SkeletonAnimation>();
        Object("Danposi", 0, -0.5f, booter.transform);
        booter.BosterBullet = flower.gameObject;
        booter.delayBeforeFiring = 3;
        booter.dixuong = 3;
        booter.dilen = 6;
        booter.velocity = new Vector3(0, -1);
        booter.target = Object("FlowerTarget", -4, 2).transform;
        var flowerdan = Add<Flowerdan>("Flowerdan", -6, 4);
        flowerdan.gameObject.AddComponent<Collider>();
        flowerdan.speed = 2;

        var platform = Add<MovingPlatform>("Platform", -6, -1);
        platform.pos1 = platform.startPos = Object("PlatformPos1", -6, -1).transform;
        platform.pos2 = Object("PlatformPos2", -3, -1).transform;
        platform.pos3 = Object("PlatformPos3", -4, 0).transform;
        platform.haidiem = true;
        platform.speed = 2;

        var eme = Add<MovingEme>("Eme", 3, -2);
        eme.skeletonAnimation = eme.gameObject.AddComponent<SkeletonAnimation>();
        eme.pos1 = eme.startPos = Object("EmePos1", 3, -2).transform;
        eme.pos2 = Object("EmePos2", 6, -2).transform;
        eme.pos3 = Object("EmePos3", 6, 0).transform;
        eme.speed = 3;

        Add<DontRotate>("Flag", -7, 0).transform.rotation = Quaternion.Euler(new Vector3(0, 0, 30));
        var trace = Add<Trace>("Trace", -6, -3);
        trace.flyingDirection = new Vector3(-1, 0);
        trace.speed = 1;
        trace.Fly();
    }
}
