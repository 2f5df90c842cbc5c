/*
 * On colliding with an object tagged portal1, moves this object to the fixed point (83, -42).
 */
using UnityEngine;

public class TeleportBall1 : MonoBehaviour
{
    Vector2 position = new Vector2(83f, -42);
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "portal1")
        {
            // Assigning a Vector2 here sets z to 0.
            transform.position = position;
        }
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
