// Stand-in for the Unity engine: bodies, box colliders and the physics step with its contacts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

/// <summary>Mass 1; the position is the transform's.</summary>
public class Rigidbody2D : Component
{
    public Vector2 velocity;
    /// <summary>Degrees a second about z.</summary>
    public float angularVelocity;
    public float gravityScale = 1;

    public Vector2 position
    {
        get => transform.position;
        set => transform.position = value;
    }

    /// <summary>
    /// The velocity changes at once, by force times 0.02 for mass 1. Unity collects forces and
    /// applies them during the next physics step.
    /// </summary>
    public void AddForce(Vector2 force) => velocity += force * Engine.step;
    public void MovePosition(Vector2 position) => this.position = position;
}

/// <summary>A box of this size around the transform.</summary>
public class Collider2D : Component
{
    public bool enabled = true, isTrigger;
    public Vector2 size = new Vector2(1, 1);
}

public class Collision2D
{
    /// <summary>The other object.</summary>
    public GameObject gameObject;
}

public static partial class Engine
{
    static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

    static void Step(List<GameObject> live)
    {
        foreach (var b in live.Where(o => !o.destroyed).Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
        {
            b.velocity.y -= 9.81f * b.gravityScale * step;
            b.position += b.velocity * step;
            b.transform.rotation = Quaternion.Euler(0, 0, b.angularVelocity * step) * b.transform.rotation;
        }
        var boxes = live.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null && c.enabled).ToList();
        var now = new HashSet<(Collider2D, Collider2D)>();
        for (int i = 0; i < boxes.Count; i++)
            for (int j = i + 1; j < boxes.Count; j++)
            {
                Collider2D a = boxes[i], b = boxes[j];
                Rigidbody2D ra = a.GetComponent<Rigidbody2D>(), rb = b.GetComponent<Rigidbody2D>();
                if (a.gameObject.destroyed || b.gameObject.destroyed || ra == null && rb == null) continue;
                Vector3 p = a.transform.position, q = b.transform.position;
                float ox = (a.size.x + b.size.x) / 2 - MathF.Abs(p.x - q.x), oy = (a.size.y + b.size.y) / 2 - MathF.Abs(p.y - q.y);
                if (ox < -0.01f || oy < -0.01f) continue;
                bool trigger = a.isTrigger || b.isTrigger;
                // Two bodies whose boxes are both solid are never separated here; they only get
                // OnCollisionEnter2D and pass through each other. Unity would resolve their
                // contact.
                if (!trigger && (ra == null || rb == null) && ox > 0 && oy > 0)
                    PushOut(ra != null ? a : b, ra != null ? b : a, ox < oy);
                now.Add((a, b));
                if (touching.Contains((a, b))) continue;
                if (trigger)
                {
                    Send(a.gameObject, "OnTriggerEnter2D", b);
                    Send(b.gameObject, "OnTriggerEnter2D", a);
                }
                else
                {
                    Send(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                    Send(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                }
            }
        touching = now;
    }

    /// <summary>Moves the body's box out of the other along the axis of least overlap, stopping it there.</summary>
    static void PushOut(Collider2D c, Collider2D other, bool alongX)
    {
        var body = c.GetComponent<Rigidbody2D>();
        Vector3 p = c.transform.position, q = other.transform.position;
        if (alongX)
        {
            p.x = q.x + MathF.Sign(p.x - q.x) * (c.size.x + other.size.x) / 2;
            body.velocity.x = 0;
        }
        else
        {
            p.y = q.y + MathF.Sign(p.y - q.y) * (c.size.y + other.size.y) / 2;
            body.velocity.y = 0;
        }
        c.transform.position = p;
    }
}
