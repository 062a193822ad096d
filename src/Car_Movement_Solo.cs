/*
 * Steers a single-player car's rigidbody with the arrow keys each frame, without the avatar check
 * or extra gravity. Forward thrust is cut once speed exceeds MaxSpeed and comes back when speed
 * drops below it.
 */
using UnityEngine;

public class Car_Movement_Solo : MonoBehaviour
{
    public Rigidbody rb;
    public float Force;
    public float MaxSpeed;
    public bool Maxed;
    public float Speed;
    public float LessSpeed;
    public float TurnRate;

    void Start()
    {
        Maxed = false;
    }


    /// <summary>
    /// Forces are scaled by Time.deltaTime, so a frame of 0.02 s with Force 1000 applies 20.
    /// </summary>
    void Update()
    {
        Debug.Log("update");
        Speed = rb.linearVelocity.magnitude;
        if (Input.GetKey(KeyCode.UpArrow))
        {
            // Maxed comes from the previous frame's speed check.
            if (!Maxed){ rb.AddForce(transform.forward * Force * Time.deltaTime, ForceMode.Acceleration); }
        }
        if (Input.GetKey(KeyCode.DownArrow))
        {
            rb.AddForce(transform.forward * LessSpeed * Time.deltaTime, ForceMode.Acceleration);
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            rb.AddTorque(transform.up * TurnRate * Time.deltaTime, ForceMode.Impulse);
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            rb.AddTorque(transform.up * -TurnRate * Time.deltaTime, ForceMode.Impulse);
        }
        // Exactly MaxSpeed leaves Maxed as it was last frame.
        if (Speed > MaxSpeed)
        {
            Maxed = true;
        }
        if (Speed < MaxSpeed)
        {
            Maxed = false;
        }
    }

}
