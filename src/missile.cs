/*
 * Homes a rigidbody onto the object tagged player1 by turning its up axis toward it, and destroys
 * itself on any trigger or after 600 frames.
 */
using System;

using UnityEngine;

public class missile : MonoBehaviour
{
    public float speed = 5f;
    public float rotateSpeed = 200f;
    private int ticks = 0;

    public Transform traget;

    private Rigidbody2D rb;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        // Needs an object tagged player1 to exist.
        traget = GameObject.FindGameObjectWithTag("player1").transform;
    }

    // Update is called once per frame
    void Update()
    {
        ticks++;

        if (ticks % 600 == 0)
        {
            Destroy(this.gameObject);
        }
    }
    void FixedUpdate()
    {
        Vector2 direction = (Vector2)traget.position - rb.position;
        direction.Normalize();

        // The sign picks the turn side: with the target to the right and up at (0,1), z is 1, so
        // angularVelocity is -200, a clockwise turn toward the target.
        float rotateAmount = Vector3.Cross(direction, transform.up).z;

        rb.angularVelocity = -rotateAmount * rotateSpeed;

        rb.velocity = transform.up * speed;
    }
    void OnTriggerEnter2D()
    {
        Destroy(this.gameObject);
    }
}
