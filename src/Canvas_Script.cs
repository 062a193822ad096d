/*
 * Loads the scene two build indices before the current one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Canvas_Script : MonoBehaviour {
    public void Quit()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex-2);
    }
}
