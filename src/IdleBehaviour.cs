using UnityEngine;

public class IdleBehaviour : MonoBehaviour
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
