/*
 * Loads build index 1 while R is held and build index 0 while Q is held, checked every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelControl : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey("r"))
        {
            SceneManager.LoadScene(1);
        }
        if (Input.GetKey("q"))
        {
            SceneManager.LoadScene(0);
        }
    }
}
