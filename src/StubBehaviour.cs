using UnityEngine;

public class StubBehaviour : MonoBehaviour
{
    /// <summary>
    /// Has no behaviour.
    /// </summary>
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
