using UnityEngine;

public class SwitchOnAnimation : MonoBehaviour
{
    public Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Only the right arrow switches the animation on; nothing here plays any other clip.
        if (Input.GetKey("right"))
        {
            anim.Play("on");
        }
    }
}
