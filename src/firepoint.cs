using UnityEngine;

public class FirePoint : MonoBehaviour
{

	public Transform firepoint;
	public GameObject porjectile;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // GetMouseButtonDown fires once per press, so holding the button spawns only one
        // projectile.
        if(Input.GetMouseButtonDown(0))
        {
			Instantiate(porjectile, firepoint.position, firepoint.rotation);
        }
    }
}
