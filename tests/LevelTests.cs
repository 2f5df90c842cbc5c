/*
 * These tests drive the example level through Engine.Frame and check the scene it leaves behind.
 * Engine keeps the scene in static fields and each test redirects Console output, so the assembly
 * attribute turns off parallel runs. xUnit creates a new LevelTests for each test, so the
 * constructor rebuilds the level every time. Run holds one set of keys for a number of frames and
 * returns what was written. Get and Count find objects by name; copies made by Instantiate carry
 * the "(Clone)" suffix.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test runs the example's level frame by frame.
public class LevelTests
{
    /// <summary>
    /// Build starts with Engine.Reset, so objects, held keys, started components and contacts from
    /// an earlier test are gone.
    /// </summary>
    public LevelTests() => Level.Build();

    /// <summary>
    /// First throws once the object is destroyed and removed, so tests check absence with Count
    /// instead.
    /// </summary>
    static GameObject Get(string name) => Engine.objects.First(o => o.name == name);
    static int Count(string name) => Engine.objects.Count(o => o.name == name);

    /// <summary>Runs the frames with these keys held and returns what they wrote.</summary>
    static string Run(int frames, params string[] keys)
    {
        var output = new StringWriter();
        // Everything written afterwards lands in this writer, Debug.Log and LoadScene included. It
        // is never restored; the next Run replaces it.
        Console.SetOut(output);
        for (int i = 0; i < frames; i++) Engine.Frame(keys);
        return output.ToString();
    }

    [Fact]
    public void TheStartKillsTheEnemyWithThreeShots()
    {
        // The empty lines between presses release mouse0, so each press is a new GetKeyDown. That
        // is 5 lines plus 31 empty ones, 36 frames in all.
        Console.SetIn(new StringReader("mouse0\n\nmouse0\n\nmouse0\n" + new string('\n', 31)));
        var output = new StringWriter();
        Console.SetOut(output);
        Level.Main();
        // The leading newline anchors the match to the start of a line.
        Assert.Contains("\nplayer (0, 0) health=100 clip=ldle\n", output.ToString());
        // Instantiate appends the clone to Engine.objects, so the explosion made when the enemy
        // dies is the last object printed.
        Assert.EndsWith("\nexplosion(Clone) (-8, 0)\n", output.ToString());
        Assert.DoesNotContain("enemy", output.ToString());
    }

    [Fact]
    public void MoveWalksAndFacesWithTheKeysAndLogsOnF()
    {
        var player = Get("player");
        var body = player.GetComponent<Rigidbody2D>();
        Run(10, "d");
        Assert.True(body.position.x > 0);
        Assert.True(player.transform.rotation == Quaternion.identity);
        Run(30, "a");
        Assert.True(body.velocity.x < 0);
        Assert.True(player.transform.rotation == Quaternion.Euler(0, 180, 0));
        Run(1, "s");
        // Gravity alone changes the vertical velocity by only -0.1962 a frame, so a value below
        // -29 after a single frame cannot come from the physics step.
        Assert.True(body.velocity.y < -29);
        var log = Run(1, "f");
        // The position text comes from Vector3.ToString with two decimals, for example "(1.23,
        // 0.00, 0.00)".
        Assert.Equal("Position: " + player.transform.position + "stop it's me \n", log);
    }

    [Fact]
    public void Movev2PushesTheCartAndConstantPusherTheCrate()
    {
        var cart = Get("cart").GetComponent<Rigidbody2D>();
        Run(1, "d");
        Assert.Equal(0.2f, cart.velocity.x, 3);
        Run(1, "a");
        Assert.Equal(0, cart.velocity.x, 3);
        Run(1, "s");
        Assert.True(cart.velocity.y < -29);
        Assert.Equal(-6, Get("crate").GetComponent<Rigidbody2D>().velocity.x, 3);
    }

    [Fact]
    public void JumpOnlyFromTheGroundAndAgainAfterLandingOnTheFloor()
    {
        var body = Get("player").GetComponent<Rigidbody2D>();
        Run(1, "w");
        Assert.Equal(6, body.velocity.y, 3);
        Run(1);
        Run(1, "w");
        Assert.True(body.velocity.y < 6);
        Run(100);
        // Landing ends at y 0 because PushOut places a 1-high box half a unit above the floor's
        // top at -0.5.
        Assert.Equal(0, body.position.y, 3);
        Run(1, "w");
        Assert.Equal(6, body.velocity.y, 3);
    }

    [Fact]
    public void AnimationsFollowTheKeys()
    {
        string Clip(string name) => Get(name).GetComponent<Animator>().state;
        Run(1, "d");
        Assert.Equal("coppr10x Animation", Clip("player"));
        Run(1);
        Assert.Equal("ldle", Clip("player"));
        Run(1, "a");
        Assert.Equal("coppr10x Animation", Clip("player"));
        Assert.Null(Clip("lamp"));
        Run(1, "right");
        Assert.Equal("on", Clip("lamp"));
    }

    [Fact]
    public void CameraFollowsThePlayerAtItsOffset()
    {
        Run(30, "d");
        // The == operator accepts any distance below 1e-5, so small float drift still passes.
        Assert.True(Get("camera").transform.position == Get("player").transform.position + new Vector3(0, 1, -10));
    }

    [Fact]
    public void FirePointShootsOncePerPressAndTheBulletHitsTheEnemy()
    {
        Run(2, "mouse0");
        // Only the first of the two frames sees the key down, because in the second frame mouse0
        // is already in the previous frame's keys. One press gives one clone.
        Assert.Equal(1, Count("bullet(Clone)"));
        Run(30);
        Assert.Equal(60, Get("enemy").GetComponent<Enemy>().health);
        Assert.Equal(0, Count("bullet(Clone)"));
    }

    [Fact]
    public void PlayerAndEnemyDieAtZeroHealthLeavingTheirDeathEffect()
    {
        var player = Get("player").GetComponent<player>();
        player.transform.position = new Vector3(3, 0, 0);
        player.TakeDamage(99);
        Assert.Equal(1, player.health);
        player.TakeDamage(1);
        Get("enemy").GetComponent<Enemy>().TakeDamage(100);
        // Destroy only marks the objects; the frame's end removes them, so both counts reach 0
        // only after Run(1).
        Run(1);
        Assert.Equal(0, Count("player") + Count("enemy"));
        Assert.Equal(new[] { "(3.00, 0.00, 0.00)", "(-8.00, 0.00, 0.00)" },
            Engine.objects.Where(o => o.name == "explosion(Clone)").Select(o => o.transform.position.ToString()));
    }

    [Fact]
    public void TimerFiresEveryHundredFramesAtTheTurret()
    {
        Run(99);
        Assert.Equal(0, Count("damager(Clone)"));
        // Frames 1 to 99 make nothing. The hundredth frame makes the first clone at the turret's
        // position, (12, 0).
        Run(1);
        Assert.True(Get("damager(Clone)").transform.position == new Vector3(12, 0, 0));
        Run(100);
        Assert.Equal(2, Count("damager(Clone)"));
    }

    [Fact]
    public void DamagerPushesOnceHurtsOnlyThePlayerAndStays()
    {
        Run(250);
        var damager = Get("damager(Clone)");
        Assert.Equal(-10, damager.GetComponent<Rigidbody2D>().velocity.x, 3);
        Assert.True(damager.transform.position.x < -9);
        Assert.Equal(90, Get("player").GetComponent<player>().health);
        Assert.Equal(100, Get("enemy").GetComponent<Enemy>().health);
    }

    [Fact]
    public void ProjectileSpawnerSpawnsAtFrame3000()
    {
        Run(2999);
        Assert.Equal(0, Count("bullet(Clone)"));
        Run(1);
        Assert.True(Get("bullet(Clone)").transform.position == new Vector3(30, 5, 0));
    }

    [Fact]
    public void MissileTurnsTowardThePlayerAndIsDestroyedOnContact()
    {
        Run(2);
        Assert.True(Get("missile").GetComponent<Rigidbody2D>().angularVelocity < 0);
        Run(200);
        Assert.Equal(0, Count("missile"));
    }

    [Fact]
    public void MissileThatMeetsNothingIsDestroyedAfter600Frames()
    {
        // Placed 1000 units up, the player is out of reach, so only the frame count can end the
        // missile.
        Get("player").transform.position = new Vector3(0, 1000, 0);
        Run(599);
        Assert.Equal(1, Count("missile"));
        Run(1);
        Assert.Equal(0, Count("missile"));
    }

    [Fact]
    public void GhostWalksItsWaypointsInALoop()
    {
        var ghost = Get("ghost").transform;
        Run(11);
        Assert.Equal(33, ghost.position.x, 3);
        Run(33);
        Assert.Equal(30, ghost.position.x, 3);
        Run(2);
        Assert.Equal(30.3f, ghost.position.x, 3);
    }

    [Fact]
    public void GhostDestroysOnlyTheObjectNamedPlayer()
    {
        // The chained assignment puts both objects at the same point inside the ghost's trigger
        // box.
        Get("player").transform.position = Get("cart").transform.position = new Vector3(30, 0.5f, 0);
        Run(1);
        Assert.Equal(0, Count("player"));
        Assert.Equal(1, Count("cart"));
    }

    [Fact]
    public void WalkingIntoTheExitLoadsLevelOne()
    {
        // Exactly one line is written across 100 frames, because an enter message is sent only on
        // the frame a contact begins.
        Assert.Equal("LoadScene 1\n", Run(100, "d"));
    }

    [Fact]
    public void ExitLoadsOnlyForPlayer1ThroughAnEnabledCollider()
    {
        var exit = Get("exit").GetComponent<Collider2D>();
        Get("cart").transform.position = exit.transform.position;
        Assert.Equal("", Run(1));
        // The step skips disabled colliders, so the pair drops out of the contacts. Once it is
        // enabled again, the overlap counts as new and the exit fires.
        exit.enabled = false;
        Get("player").transform.position = exit.transform.position;
        Assert.Equal("", Run(1));
        exit.enabled = true;
        Assert.Equal("LoadScene 1\n", Run(1));
    }

    [Fact]
    public void ShieldTogglesColliderAndSpriteOnSpace()
    {
        var shield = Get("shield");
        // Space is held for both frames, so only the first is a key-down, and the shield toggles
        // once.
        Assert.Equal("Collider.enabled = False\n", Run(2, "space"));
        Assert.False(shield.GetComponent<SpriteRenderer>().enabled);
        // A frame with no keys releases space, so the next press is seen as down again.
        Run(1);
        Assert.Equal("Collider.enabled = True\n", Run(1, "space"));
        Assert.True(shield.GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void BallsTeleportOnTouchingAPortal()
    {
        Run(60);
        Assert.Equal(-36, Get("ball").transform.position.x);
        Assert.Equal(83, Get("ball1").transform.position.x);
        Assert.True(Get("ball").transform.position.y < -42);
    }
}
