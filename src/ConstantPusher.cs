    using UnityEngine;

public class ConstantPusher : MonoBehaviour
{
    private Rigidbody2D rigidBody;
    private void Awake()
    {
        rigidBody = GetComponent<Rigidbody2D>();
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Pushes left every frame, with no limit on the resulting speed.
        rigidBody.AddForce(new Vector2(-100f, 0f));
    }
}
