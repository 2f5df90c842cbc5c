/*
 * Gives a projectile a leftward push of move[0], repeats the push every 360 frames, and on any
 * trigger damages an Enemy by dr and destroys itself.
 */
using UnityEngine;

public class Projectile : MonoBehaviour
{
    private Rigidbody2D rigidBody;
    public int dr;
    private int ticks = 0;
    public int[] move = { -700, 65, 70, 99, 5000 };

    private void Awake()
    {
        rigidBody = GetComponent<Rigidbody2D>();
    }

    private void OnTriggerEnter2D(Collider2D hitInfo)
    {
        Enemy enemy = hitInfo.GetComponent<Enemy>();
        if (enemy != null)
        {
            enemy.TakeDamage(dr);
        }
        Destroy(this.gameObject);
    }
    private void Start()
    {
        rigidBody.AddForce(new Vector2(move[0], 0f));
    }
    private void Update()
    {
        ticks++;

        if (ticks % 360 == 0)
        {
            // Calling Start again adds another move[0] push.
            Start();
        }
    }
}
