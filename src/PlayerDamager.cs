    /*
     * Pushes this object sideways once at start and damages any player it touches by dr.
     */
    using UnityEngine;

public class PlayerDamager : MonoBehaviour
{
    public int dr;
    private Rigidbody2D rigidBody;
    public int Move;

    private void Awake()
    {
        rigidBody = GetComponent<Rigidbody2D>();
    }

    private void OnTriggerEnter2D(Collider2D hitInfo)
	{
		player player = hitInfo.GetComponent<player>();
		if (player != null)
		{
			player.TakeDamage(dr);
		}
	}
    private void Start()
    {
        // Applied only once, so the sign of Move sets whether it drifts left or right.
        rigidBody.AddForce(new Vector2(Move, 0f));
    }
}
