/*
 * Builds a fresh level before each test, steps the engine clock by set amounts, and checks bosses,
 * flowers, platforms and HUD through object positions, state fields and Engine.log lines, each of
 * which starts with the time and then the object's name and event. Hit drops a tagged collider
 * onto a target, and Find looks up named components. Parallel runs are turned off because the
 * tests share static state such as GameState.state, Engine.log, Engine.scene and the instance
 * singletons.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelTests
{
    /// <summary>
    /// xUnit creates a new instance for each test case, so every test starts from a freshly built
    /// level.
    /// </summary>
    public LevelTests()
    {
        Scenes.Level();
    }

    /// <summary>
    /// Expects an object with that name in the scene.
    /// </summary>
    static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    /// <summary>
    /// Puts a new object with a collider and the given tag on the target, then runs one 0.02 s step
    /// so the hit is handled. The default tag makes it a ball; "Untagged" checks that other objects
    /// are ignored.
    /// </summary>
    static void Hit(Transform target, string tag = "Sphere")
    {
        var ball = new GameObject { tag = tag };
        ball.AddComponent<Collider>();
        ball.transform.position = target.position;
        Engine.Run(0.02f);
    }

    [Fact]
    public void Boss1FiresDownWithinItsFanOnlyWhileTheLevelIsNormal()
    {
        Engine.Run(0.02f);
        // While the level is won, 3.5 s pass with no trigger. On the next step back in Normal it
        // fires at 0.02 + 3.5 + 0.02 = 3.54.
        GameState.state = GameState.State.Win;
        Engine.Run(3.5f);
        Assert.DoesNotContain(Engine.log, line => line.Contains("Boss1 trigger"));
        GameState.state = GameState.State.Normal;
        Engine.Run(0.02f);
        Assert.Contains("3.54 Boss1 trigger fire", Engine.log);
        Engine.Run(0.5f);
        // After 0.5 s the newest scene object is the ball, still at fireTr, flying with a y
        // direction of -0.5 or less.
        var ball = Engine.scene.Last().GetComponent<Sphere>();
        Assert.Equal(Find<Boss1>("Boss1").fireTr.position, ball.transform.position);
        Assert.True(ball.status == Sphere.Status.Flying && ball.flyingDirection.y <= -0.5f);
    }

    [Fact]
    public void Boss1plusTakesHitsOnlyFromBallsAndWinsAtTheLast()
    {
        var box = GameObject.Find("HitBox").transform;
        // An untagged hit and two ball hits leave hits at 1 with the level still normal. The third
        // ball hit wins and removes Boss1plus.
        Hit(box, "Untagged");
        Hit(box);
        Hit(box);
        Assert.Equal(1, Boss1plus.instance.hits);
        Assert.True(GameState.IsNormal());
        Hit(box);
        Assert.Equal(GameState.State.Win, GameState.state);
        Assert.Null(GameObject.Find("Boss1plus"));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void MovingBossTikiStopsToFireAtEachPointAndKeepsItsSpeed(bool twoPoints)
    {
        var tiki = Find<MovingBossTiki>("Boss1plus");
        tiki.haidiem = twoPoints;
        // Both settings fire at 0.02 and 2.52 and keep speed 2. Only the two-point path is at y =
        // 3 after 2.7 s.
        Engine.Run(2.7f);
        Assert.Equal(new[] { "0.02 Boss1plus trigger fire", "2.52 Boss1plus trigger fire" }, Engine.log.Where(line => line.Contains("trigger")));
        Assert.Equal(2, tiki.speed);
        Assert.Equal(twoPoints, tiki.transform.position.y == 3);
    }

    [Fact]
    public void Boss2MovesAndFiresAtTheCannon()
    {
        Engine.Run(0.02f);
        Assert.Equal(new Vector3(-3, 1, -1), Boss2.instance.transform.position);
        Engine.Run(4);
        var fire = GameObject.Find("Boss2Fire").transform;
        Engine.Run(1.5f);
        Assert.Equal(GameObject.Find("Cannon").transform.position, fire.position);
        Assert.Null(GameObject.Find("Boss2Fire"));
        // The third space-separated field of each sound line names the sound. Het, Move and the
        // boss sound must come in that order.
        Assert.Equal(new[] { "Boss2_Het", "Boss2_Move", "Boss2" }, Engine.log.Where(line => line.Contains("sound")).Select(line => line.Split(' ')[2]));
        // Two direct Fire calls in a row must also leave no Boss2Fire after 1.5 s.
        Boss2.instance.Fire();
        Boss2.instance.Fire();
        Engine.Run(1.5f);
        Assert.Null(GameObject.Find("Boss2Fire"));
    }

    [Fact]
    public void Boss2DrainsItsLastHeartFirstAndExplodesAtTheEnd()
    {
        Engine.Run(0.02f);
        var boss = Boss2.instance;
        // Each HUD heart's first child is a mask whose width shows the fill. The first hit takes
        // the last heart from 100 to 50.
        var masks = boss.HUD.transform.Cast<Transform>().Select(heart => heart.GetChild(0).GetComponent<RectTransform>()).ToArray();
        boss.OnHit();
        Assert.Equal(new[] { 100f, 100, 50 }, masks.Select(mask => mask.sizeDelta.x));
        // Six more hits (seven in all) empty all three hearts but log only six Boss2FireHit lines.
        // The explosion, spawned at 0.02, marks the win.
        for (var i = 0; i < 6; i++) boss.OnHit();
        Assert.All(masks, mask => Assert.Equal(0, mask.sizeDelta.x));
        Assert.Equal(6, Engine.log.Count(line => line.EndsWith("Boss2FireHit")));
        Assert.Contains("0.02 instantiate BombExplosion", Engine.log);
        Assert.Equal(GameState.State.Win, GameState.state);
        // The boss is still there at 0.30 s and gone at 0.32 s.
        Engine.Run(0.28f);
        Assert.NotNull(GameObject.Find("Boss2"));
        Engine.Run(0.02f);
        Assert.Null(GameObject.Find("Boss2"));
    }

    [Fact]
    public void HoaBooterShootsFlowersFromDanposi()
    {
        Engine.Run(3.54f);
        Assert.Equal(GameObject.Find("Danposi").transform.position, Engine.scene.Last().transform.position);
        Engine.Run(3.52f);
        // "ban" plays 0.5 s before each flower spawns, and the cycle repeats 3.52 s later: 3.04 →
        // 3.54, then 6.56 → 7.06.
        var expected = new[] { "3.04 HoaBooter animation ban", "3.54 instantiate Flower", "6.56 HoaBooter animation ban", "7.06 instantiate Flower" };
        Assert.Equal(expected, Engine.log.Where(line => line.Contains("ban") || line.Contains("Flower")));
    }

    [Fact]
    public void FlowerbosterGivesABombOnlyOnceArmed()
    {
        Engine.Run(3.6f);
        var flower = Flowerboster.instance;
        // A hit at 3.6 s gives no ball. After 1.6 s more, nobom is true and z is 0, and a hit then
        // puts a bomb at the shooter and removes Flower.
        Hit(flower.transform);
        Assert.Null(BallShooter.instance.nextBall);
        Engine.Run(1.6f);
        Assert.True(flower.nobom);
        Assert.Equal(0, flower.transform.position.z);
        Hit(flower.transform);
        Assert.Equal(Sphere.Type.Bomb, BallShooter.instance.nextBall.type);
        Assert.Equal(BallShooter.instance.transform.position, BallShooter.instance.nextBall.transform.position);
        Assert.Null(GameObject.Find("Flower"));
        // With HoaBooter moving up for 4 s, the current Flowerboster instance still reports nobom.
        HoaBooter.instance.velocity = new Vector3(0, 1);
        Engine.Run(4);
        Assert.True(Flowerboster.instance.nobom);
    }

    [Fact]
    public void FlowerdanGivesABombOnlyAtItsTarget()
    {
        var flower = Find<Flowerdan>("Flowerdan");
        Engine.Run(0.5f);
        // A hit at 0.5 s gives nothing. By 2.0 s the flower sits on HoaBooter.target, and a hit
        // there gives a bomb.
        Hit(flower.transform);
        Assert.Null(BallShooter.instance.nextBall);
        Engine.Run(1.5f);
        Assert.Equal(HoaBooter.instance.target.position, flower.transform.position);
        Hit(flower.transform);
        Assert.Equal(Sphere.Type.Bomb, BallShooter.instance.nextBall.type);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void MovingPlatformPatrolsItsPoints(bool twoPoints)
    {
        var platform = Find<MovingPlatform>("Platform");
        platform.haidiem = twoPoints;
        // After 1.7 s the platform is at y = -1 only when haidiem is set.
        Engine.Run(1.7f);
        Assert.Equal(twoPoints, platform.transform.position.y == -1);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void MovingEmeFacesEachLeg(bool flipAtPos2)
    {
        var eme = Find<MovingEme>("Eme");
        eme.Flix_Pos2 = flipAtPos2;
        // The skeleton is unflipped at 0.5 s, follows Flix_Pos2 at 1.5 s, and is flipped at 2.5 s.
        Engine.Run(0.5f);
        Assert.False(eme.skeletonAnimation.skeleton.FlipX);
        Engine.Run(1);
        Assert.Equal(flipAtPos2, eme.skeletonAnimation.skeleton.FlipX);
        Engine.Run(1);
        Assert.True(eme.skeletonAnimation.skeleton.FlipX);
    }

    [Fact]
    public void DontRotateStaysUpright()
    {
        Engine.Run(0.02f);
        Assert.Equal(Quaternion.identity, GameObject.Find("Flag").transform.rotation);
    }

    [Fact]
    public void TraceMovesAlongItsDirectionOnceFlying()
    {
        var trace = Find<Trace>("Trace");
        // While Preparing, the trace stays at (-6, -3). Once Fly is called, one second moves it
        // one unit to x = -7.
        trace.status = Sphere.Status.Preparing;
        Engine.Run(0.5f);
        Assert.True(trace.transform.position == new Vector3(-6, -3));
        trace.Fly();
        Engine.Run(1);
        Assert.True(trace.transform.position == new Vector3(-7, -3));
    }
}
