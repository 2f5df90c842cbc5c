using UnityEngine;
public class jump : MonoBehaviour
{
    public bool isGrounded = true;
    private Rigidbody2D rigidBody;
    public int jumph;
    // Start is called before the first frame update
    void Start()
    {
        rigidBody = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Only jumps from the ground; the flag is cleared first so a second press cannot add force
        // midair.
        if(Input.GetKeyDown("w"))
        {
            if(isGrounded == true)
            {
                isGrounded = false;
                rigidBody.AddForce(new Vector2(0, jumph));
            }
        }
    }
    /// <summary>
    /// Any collision with a "floor" tagged object re-enables jumping, including touching a floor
    /// from the side.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "floor")
        {
            isGrounded = true;
        }
    }
}
