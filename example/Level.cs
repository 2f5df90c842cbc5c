// The start: builds one level out of the scripts in src/ and runs it a frame per line of keys on
// standard input, then writes each object left in the scene.
using System;
using System.Globalization;
using UnityEngine;

public static class Level
{
    /// <summary>
    /// Non-prefab objects join Engine.objects as soon as they are constructed, and each later
    /// AddComponent sends Awake at once. Prefabs stay out of the scene, so Frame never reaches
    /// them; they are only templates for Instantiate. z is always 0.
    /// </summary>
    public static GameObject Make(string name, float x, float y, bool prefab = false)
    {
        var go = new GameObject(name, prefab);
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// With gravityScale 0 the step subtracts 9.81 * 0 * 0.02 = 0 from the vertical velocity, so
    /// the body keeps whatever velocity its scripts give it.
    /// </summary>
    public static void Body(GameObject go, float gravityScale = 1) => go.AddComponent<Rigidbody2D>().gravityScale = gravityScale;

    /// <summary>
    /// A trigger box gets OnTriggerEnter2D and is never pushed out. A solid box without a body,
    /// such as the floor, is what pushes bodies out.
    /// </summary>
    public static void Box(GameObject go, float w = 1, float h = 1, bool trigger = false)
    {
        var box = go.AddComponent<Collider2D>();
        box.size = new Vector2(w, h);
        box.isTrigger = trigger;
    }

    public static void Build()
    {
        // This must run before any Make. The constructor adds each object to Engine.objects, so
        // without the reset every test would add a second level on top of the last one.
        Engine.Reset();
        var explosion = Make("explosion", 0, 0, true);
        var bullet = Make("bullet", 0, 0, true);
        Body(bullet, 0);
        Box(bullet, 0.5f, 0.5f, true);
        bullet.AddComponent<Projectile>().dr = 40;
        var damager = Make("damager", 0, 0, true);
        Body(damager, 0);
        Box(damager, 0.5f, 0.5f, true);
        var pd = damager.AddComponent<PlayerDamager>();
        pd.dr = 10;
        pd.Move = -500;

        // The floor's top is at -0.5. A 1-high body at y 0 overlaps it by oy = (1 + 1) / 2 - 1 =
        // 0, which counts as a contact but is not pushed. After falling slightly, ox = 100.5 is
        // larger than oy, so PushOut moves it along y back to -1 + 1 = 0.
        var floor = Make("floor", 0, -1);
        floor.tag = "floor";
        Box(floor, 200, 1);
        floor.AddComponent<IdleBehaviour>();

        var player = Make("player", 0, 0);
        player.tag = "player1";
        Body(player);
        Box(player);
        var mv = player.AddComponent<move>();
        mv.right = 10;
        mv.left = -10;
        player.AddComponent<jump>().jumph = 300;
        player.AddComponent<Animator>();
        player.AddComponent<PlayerAnimation>();
        player.AddComponent<player>().deathEffect = explosion;
        player.AddComponent<jumpcontroller>();

        var cam = Make("camera", 0, 0).AddComponent<camera>();
        cam.target = player.transform;
        cam.offset = new Vector3(0, 1, -10);

        var fp = Make("firepoint", -2, 0).AddComponent<FirePoint>();
        fp.firepoint = fp.transform;
        fp.porjectile = bullet;

        var enemy = Make("enemy", -8, 0);
        Box(enemy);
        enemy.AddComponent<Enemy>().deathEffect = explosion;
        enemy.AddComponent<StubBehaviour>();

        var turret = Make("turret", 12, 0).AddComponent<timer>();
        turret.time = 100;
        turret.firepoint = turret.transform;
        turret.porjectile = damager;

        Make("spawner", 30, 5).AddComponent<ProjectileSpawner>().projectile = bullet;

        var shield = Make("shield", 8, 2);
        Box(shield);
        shield.AddComponent<SpriteRenderer>();
        shield.AddComponent<shield>();

        var lamp = Make("lamp", 0, 10);
        lamp.AddComponent<Animator>();
        lamp.AddComponent<SwitchOnAnimation>();

        var missile = Make("missile", -4, 8);
        Body(missile, 0);
        Box(missile, 0.5f, 0.5f, true);
        missile.AddComponent<missile>();

        var crate = Make("crate", -20, 5);
        Body(crate, 0);
        Box(crate);
        crate.AddComponent<ConstantPusher>();

        var cart = Make("cart", -30, 0);
        Body(cart);
        Box(cart);
        cart.AddComponent<movev2>();

        var exit = Make("exit", 20, 0);
        Box(exit, 1, 1, true);
        exit.AddComponent<scene>().level = 1;

        var ghost = Make("ghost", 30, 0);
        Body(ghost, 0);
        Box(ghost, 1, 1, true);
        ghost.AddComponent<GhostMove>().waypoints = new[] { Make("waypoint", 30, 0).transform, Make("waypoint", 36, 0).transform };

        // Both portals carry the same tag. FindGameObjectWithTag returns the first live one in
        // list order, so "portal" is found before "portal1".
        foreach (var (name, x) in new[] { ("portal", 40f), ("portal1", 44f) })
        {
            var portal = Make(name, x, 0);
            portal.tag = "portal1";
            Box(portal, 2, 1);
        }
        var ball = Make("ball", 40, 5);
        Body(ball);
        Box(ball);
        ball.AddComponent<TeleportBall>();
        var ball1 = Make("ball1", 44, 5);
        Body(ball1);
        Box(ball1);
        ball1.AddComponent<TeleportBall1>();
    }

    public static void Main()
    {
        Build();
        // Each line of input is one frame, and the space-separated words on it are the keys held.
        // RemoveEmptyEntries keeps double spaces from adding an empty key, and an empty line is a
        // frame with no keys.
        for (string line; (line = Console.ReadLine()) != null;)
            Engine.Frame(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        // Destroyed objects were removed at the end of their frame, so only survivors are printed,
        // and clones come last in the order they were made.
        foreach (var go in Engine.objects)
        {
            var p = go.transform.position;
            // Number adds 0f after rounding, so a value such as -0.001, which rounds to -0, prints
            // as 0. The invariant culture keeps the decimal point a dot.
            var line = $"{go.name} ({Number(p.x)}, {Number(p.y)})";
            // This is null unless the object has a player or an Enemy component, and then the
            // health part is left off.
            var health = go.GetComponent<player>()?.health ?? go.GetComponent<Enemy>()?.health;
            if (health != null) line += " health=" + health;
            // The clip stays null until something calls Play, so objects that never play one print
            // no clip part.
            var clip = go.GetComponent<Animator>()?.state;
            if (clip != null) line += " clip=" + clip;
            Console.WriteLine(line);
        }
    }

    /// <summary>Rounded to two places, without a minus sign on zero.</summary>
    static string Number(float v) => (MathF.Round(v, 2) + 0f).ToString(CultureInfo.InvariantCulture);
}
