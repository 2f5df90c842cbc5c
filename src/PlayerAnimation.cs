using UnityEngine;

public class PlayerAnimation : MonoBehaviour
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
        // Both movement keys play the same clip; any other state falls back to the idle clip.
        if (Input.GetKey("d"))
        {
            anim.Play("coppr10x Animation");
        }
        else if (Input.GetKey("a"))
        {
            anim.Play("coppr10x Animation");
        }
        else
        {
            anim.Play("ldle");
        }
    }
}
