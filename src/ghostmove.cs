/*
 * Moves a rigidbody through the waypoints in order, looping forever, and destroys any collider
 * named player that it enters.
 */
using UnityEngine;

public class GhostMove : MonoBehaviour
{

    public float speed = 0.3f;
    public Transform[] waypoints;

    int cur = 0;
    void FixedUpdate()
    {
        if(transform.position != waypoints[cur].position)
        {
            Vector2 point = Vector2.MoveTowards(transform.position, waypoints[cur].position, speed);
            GetComponent<Rigidbody2D>().MovePosition(point);
        }
        else
        {
            // Wraps back to the first waypoint: with 3 waypoints, cur 2 becomes 0.
            cur = (cur + 1) % waypoints.Length;
        }  
    }
    void OnTriggerEnter2D(Collider2D co)
    {
        if(co.name == "player")
        {
            Destroy(co.gameObject);
        }
    }
}
