/*
 * A falling pickup that, when it touches the Player, plays the pickup sound and acts according to
 * its own tag. MissilePowerUp adds 10 missiles and turns on launching. ThreeB adds 3 balls and
 * sets the three-ball flag. SlowingPowerUp spawns a slowing field. The pickup then destroys
 * itself.
 */
using UnityEngine;

public class PowerUp : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

        GetComponent<Rigidbody2D>().AddForce(new Vector2(0, -150f));

    }

    void OnTriggerEnter2D(Collider2D other)
    {

        // Both tags must match exactly; a pickup with any other tag passes through the player and
        // keeps falling.
        if (other.gameObject.tag == "Player" && gameObject.tag == "MissilePowerUp")
        {

            Instantiate(GM.instance.CoinPickUpSound, transform.position, Quaternion.identity);

            TouchControl1.TC.MissileCount += 10;
            TouchControl1.TC.StartLaunching = true;

            Destroy(gameObject);


        }

        if (other.gameObject.tag == "Player" && gameObject.tag == "ThreeB")
        {

            Instantiate(GM.instance.CoinPickUpSound, transform.position, Quaternion.identity);

            Destoryer.obj.ballCount += 3;

            TouchControl1.TC.ThreeBLaunch = true;

            Destroy(gameObject);

        }


        if (other.gameObject.tag == "Player" && gameObject.tag == "SlowingPowerUp")
        {

            Instantiate(GM.instance.CoinPickUpSound, transform.position, Quaternion.identity);

            // The field always appears at world point (0, 1.3), not where the pickup was caught.
            Instantiate(GM.instance.slowingField, new Vector2(0, 1.3f), Quaternion.identity);

            Destroy(gameObject);
        }


    }

}
