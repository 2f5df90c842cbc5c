/*
 * Clones the projectile prefab at this object's position and rotation every 3000 frames.
 */
using UnityEngine;

public class ProjectileSpawner : MonoBehaviour
{
    private int ticks = 0;
    public GameObject projectile;

    private void Start()
    {

    }

    private void Update()
    {
        ticks++;

        // Counts frames rather than seconds, so the spacing changes with frame rate.
        if (ticks % 3000 == 0)
        {
            ProjectileSpawn();
        }
    }

    private void ProjectileSpawn()
    {
        Instantiate(projectile, transform.position, transform.rotation);
    }
}
