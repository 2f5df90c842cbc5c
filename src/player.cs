using UnityEngine;

public class player : MonoBehaviour
{

	public int health = 100;
	public GameObject deathEffect;

	/// <summary>
	/// Negative damage heals; health is never capped at 100.
	/// </summary>
	public void TakeDamage(int damage)
	{
		health -= damage;

		// Zero or less kills the player.
		if (health <= 0)
		{
			Die();
		}
	}
	void Die()
	{
		Instantiate(deathEffect, transform.position, Quaternion.identity);
		Destroy(gameObject);
	}

	// Start is called before the first frame update
	void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
