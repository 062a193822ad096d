/*
 * Menu buttons load scenes by offset from the current build index: Solo is +1, Multipalyer is +2,
 * and Desktop quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu_Script : MonoBehaviour {
    public void Multipalyer()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex+2);
    }
    public void Solo()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex+1);
    }
    public void Desktop()
    {
        Application.Quit();
    }
}
