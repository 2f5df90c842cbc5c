using UnityEngine;

public class timer : MonoBehaviour
{
    public Transform firepoint;
    public GameObject porjectile;
    private int ticks = 0;

    public int time;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // time must be nonzero, or the modulo throws; a value of 60 spawns every 60 frames.
        ticks++;

        if (ticks % time == 0)
        {

            Instantiate(porjectile, firepoint.position, firepoint.rotation);
        }
    }
}
