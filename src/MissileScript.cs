/*
 * Gives the missile one upward push when it starts and spawns the explosion prefab on every
 * collision.
 */
using UnityEngine;

public class MissileScript : MonoBehaviour
{

    Rigidbody2D rb;

    public GameObject boomExplo;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();

        rb.AddForce(new Vector2(0, 160));

    }

    void OnCollisionEnter2D(Collision2D other)
    {

        Instantiate(boomExplo, transform.position, Quaternion.identity);


    }

}
