using System;
using System.Linq;
using UnityEngine;

// Plays Unity's part: builds the scene named on the command line, runs it and prints what happens.
switch (args.FirstOrDefault())
{
    case "home":
        Scenes.Home();
        Engine.Run(1);
        Console.WriteLine("home: HomeController ran for 1 s");
        break;
    case "map":
        var map = Scenes.Map();
        Engine.Run(0.1f);
        foreach (var click in args.Skip(1))
        {
            var dialog = DialogController.instance.current as YesNoDialog;
            if (click == "yes") dialog?.OnYesClick();
            if (click == "no") dialog?.OnNoClick();
            if (click == "shop") map.OpenShop();
            Engine.Run(0.1f);
        }
        var shown = DialogController.instance.current;
        var tab = shown?.GetComponent<TabBehaviour>()?.contents.Cast<Transform>().FirstOrDefault(t => t.gameObject.activeSelf);
        Console.WriteLine($"content at {map.content.anchoredPosition}; dialog shown: {shown?.name ?? "none"} {tab?.name}");
        break;
    case "level":
        Scenes.Level();
        var seconds = args.Length > 1 ? float.Parse(args[1]) : 25;
        Engine.Run(2);
        for (var shot = 0; Time.time < seconds; shot++)
        {
            var ball = SphereController.Spawn(Sphere.Type.Green);
            var target = shot % 3 == 0 ? GameObject.Find("HitBox")?.transform : shot % 3 == 1 ? Flowerboster.instance?.transform : Boss2.instance.transform;
            ball.transform.position = GameObject.Find("Cannon").transform.position;
            ball.flyingDirection = ((target?.position ?? Vector3.down) - ball.transform.position).normalized;
            ball.Fly();
            if (shot % 3 == 2) Boss2.instance.OnHit();
            Engine.Run(1);
        }
        var hearts = Boss2.instance.HUD.transform.Cast<Transform>().Select(heart => heart.GetChild(0).GetComponent<RectTransform>().sizeDelta.x);
        Console.WriteLine($"Boss2 hearts: {string.Join(", ", hearts)}; Boss1plus hits left: {Boss1plus.instance.hits}; won: {GameState.state == GameState.State.Win}");
        break;
    default:
        Console.WriteLine("usage: home | map [yes|no|shop ...] | level [seconds]");
        break;
}
