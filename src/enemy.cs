using UnityEngine;

public class Enemy : MonoBehaviour
{

	public int health = 100;
	public GameObject deathEffect;

    /// <summary>
    /// Damage is subtracted as given, so a negative value raises health.
    /// </summary>
    public void TakeDamage (int damage)
	{
		health -= damage;

		// Zero counts as dead, and health can drop below zero.
		if (health <= 0) {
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
