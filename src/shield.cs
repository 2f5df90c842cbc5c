/*
 * Space shows or hides this object's collider and sprite together, and logs the new collider
 * state.
 */
using UnityEngine;

public class shield : MonoBehaviour
{
    private Collider2D m_Collider;
    private SpriteRenderer SR;

    void Start()
    {
        m_Collider = GetComponent<Collider2D>();
        SR = GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // Toggle the collider on or off
            m_Collider.enabled = !m_Collider.enabled;
            // Each is flipped on its own, so states that start out matched stay matched.
            SR.enabled = !SR.enabled;
            Debug.Log("Collider.enabled = " + m_Collider.enabled);
        }
    }
}
