/*
 * After an upward push, moves back and forth along x between the positions of two objects held by
 * TouchControl1.TC. It reads those bounds once in Start and is destroyed with an explosion on any
 * collision.
 */
using UnityEngine;

public class RocketLauncher : MonoBehaviour
{

    Rigidbody2D rb;

    public float left;
    public float right;
    bool dirRight = true;
    public float speed = 2;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();

        rb.AddForce(new Vector3(0, 100, 0));

        // The bounds are copied once, so moving those objects later does not change the patrol
        // range.
        right = TouchControl1.TC.rcalculator.transform.position.x;
        left = TouchControl1.TC.calculator.transform.position.x;

    }

    void Update()
    {
        if (dirRight == true)
        {

            transform.Translate(Vector2.right * speed * Time.deltaTime);

        }
        else
        {

            transform.Translate(-Vector2.right * speed * Time.deltaTime);

        }

        // The checks run after the move, so the launcher can pass a bound by up to one frame's
        // step before it turns.
        if (transform.position.x >= right)
        {

            dirRight = false;
        }

        if (transform.position.x <= left)
        {

            dirRight = true;

        }
    }

    void OnCollisionEnter2D(Collision2D other)
    {

        Destroy(gameObject);
        // Destroy takes effect at the end of the frame, so the position is still valid when the
        // explosion is placed.
        Instantiate(GM.instance.boomExplo, transform.position, Quaternion.identity);

    }

}
