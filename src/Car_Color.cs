using UnityEngine;

/// <summary>
/// Only one of the two models should be active at once; each method turns one on and the other off.
/// </summary>
public class Car_Color : MonoBehaviour
{
    //All of the avalibe colors to change
    public GameObject red;
    public GameObject blue;

    //Update loop for choosing color
    void Update()
    {
        // Checked every frame, so both keys on the same frame end on red.
        if (Input.GetKeyDown(KeyCode.B))
        {
            Blue();
        }
        if (Input.GetKeyDown(KeyCode.R))
        {
            Red();
        }
    }
    //functions that turnson and off the models
    public void Red()
    {
        Debug.Log("Red");
        red.SetActive(true);
        blue.SetActive(false);
    }
    public void Blue()
    {
        Debug.Log("Blue");
        blue.SetActive(true);
        red.SetActive(false);
    }
}
