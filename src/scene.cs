/*
 * Loads the scene at build index level when a collider tagged player1 enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class scene : MonoBehaviour
{
    public int level;
    void OnTriggerEnter2D( Collider2D other)
    {
        if(other.CompareTag("player1"))
        {
            // This replaces the current scene.
            SceneManager.LoadScene(level);
        }
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
