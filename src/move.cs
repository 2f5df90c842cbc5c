/*
 * Drives a rigidbody from the keyboard each frame: d and a push by the right and left forces, s
 * pushes down, and the object turns to face the pressed direction.
 */
using UnityEngine;

public class move : MonoBehaviour
{
	private Rigidbody2D rigidBody;
	public int right;
	public int left;

private void GameObjectLocator(GameObject go, string message)
    {
        Debug.Log("Position: " + go.transform.position + message);


    }

    private void Awake()
    {
        rigidBody = GetComponent<Rigidbody2D>();
    }

    void Move()
    {
        if (Input.GetKey("d"))
        {
            rigidBody.AddForce(new Vector2(right, 0f));
        }

        if (Input.GetKey("a"))
        {
            rigidBody.AddForce(new Vector2(left, 0f));
        }

        if (Input.GetKey("s"))
        {
            // A fixed downward force, applied on its own or together with the left or right push.
            rigidBody.AddForce(new Vector2(0, -1500));
        }
        // Only on the frame a key is first pressed: a turns the object 180 degrees about Y to face
        // left, and d turns it back.
        if(Input.GetKeyDown("a"))
        {
            if(transform.rotation != Quaternion.Euler(0, 180, 0))
            transform.rotation = Quaternion.Euler(0, 180, 0);
        }
        if (Input.GetKeyDown("d"))
        {
            if (transform.rotation != Quaternion.Euler(0, 0, 0)) 
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Move();

        // Pressing F logs the current position for debugging.
        if (Input.GetKeyDown("f"))
        {
            GameObjectLocator(gameObject,"stop it's me ");

        }
    }

}
