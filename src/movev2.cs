using UnityEngine;

public class movev2 : MonoBehaviour
{
    private Rigidbody2D rigidBody;
    // Start is called before the first frame update
    void Start()
    {
        rigidBody = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Horizontal force is added per frame while held, with no speed cap, so velocity keeps
        // growing until drag balances it.
        if (Input.GetKey("d"))
        {
            rigidBody.AddForce(new Vector2(10f, 0f));
        }
        if (Input.GetKey("a"))
        {
            rigidBody.AddForce(new Vector2(-10f, 0f));
        }
        if (Input.GetKey("s"))
        {
            rigidBody.AddForce(new Vector2(0, -1500));
        }
    }
}
