/*
 * Drives a networked car's rigidbody from the arrow keys, but only on the copy whose Alteruna
 * avatar belongs to the local player. Every copy still gets extra gravity scaled by GravityScale
 * each physics step. Speed is sampled at the start of each step and sets Maxed at the end, which
 * gates forward thrust on the next step.
 */
using UnityEngine;
using Alteruna;

public class Car_Movement : MonoBehaviour
{
    //vars
    public Rigidbody rb;
    public float Force;
    public bool Maxed;
    public float Speed;
    public float LessSpeed;
    public float TurnRate;
    public float GravityScale;
    private Alteruna.Avatar _avatar;
    void Start()
    {
        //gettign the avatar
        _avatar = GetComponent<Alteruna.Avatar>();
        // Remote copies return here and keep whatever Maxed value they had.
        if (!_avatar.IsMe) return;
        Maxed = false;
    }
    private void FixedUpdate()
    {
        //constantnly adding gravity
        rb.AddForce(Physics.gravity * GravityScale, ForceMode.Acceleration);
        // Gravity is applied before this check so remote copies still fall.
        if (!_avatar.IsMe) return;
        //updates the vars
        Speed = rb.linearVelocity.magnitude;

        //checks for hitting move keys
        if (Input.GetKey(KeyCode.UpArrow))
        {
            // With Speed 45 on the last step, Maxed is true, so UpArrow adds nothing.
            if (!Maxed){ rb.AddForce(transform.forward * Force * Time.deltaTime, ForceMode.Acceleration); }
        }
        if (Input.GetKey(KeyCode.DownArrow))
        {
            // This also pushes along transform.forward, so LessSpeed's sign sets the direction.
            rb.AddForce(transform.forward * LessSpeed * Time.deltaTime, ForceMode.Acceleration);
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            rb.AddTorque(transform.up * TurnRate * Time.deltaTime, ForceMode.Impulse);
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            // Negating TurnRate turns the other way, so holding both arrows cancels out.
            rb.AddTorque(transform.up * -TurnRate * Time.deltaTime, ForceMode.Impulse);
        }

        //updates the maxed var
        if (Speed > 40)
        {
            Maxed = true;
        }
        // A speed of exactly 40 leaves Maxed unchanged.
        if (Speed < 40)
        {
            Maxed = false;
        }
    }

    //checking if were colliding with something
    private void OnCollisionEnter()
    {
        Debug.Log(GetComponent<Collider>());
    }

}
