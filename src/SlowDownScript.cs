/*
 * Slows tagged balls and pickups while they pass through this object's 2D trigger, then pushes
 * them on again as they leave. On entry it stores the body's velocity and applies a relative force
 * opposite to it; on exit it applies the stored velocity as a relative force. Four flags record
 * which of the four ball tags are currently inside, and Update destroys the object once 30 seconds
 * have passed and none of those balls is inside. The static SDS holds the first instance; any
 * later one destroys its own GameObject.
 */
using UnityEngine;

public class SlowDownScript : MonoBehaviour {

    /// <summary>
    /// Each ball tag has its own pair, so the velocity saved on entry is the one replayed when that
    /// same tag exits.
    /// </summary>
    Vector3 oppositeForceBall;
    Vector3 currentVelocityBall;
    Vector3 oppositeForceBall1;
    Vector3 currentVelocityBall1;
    Vector3 oppositeForceBall2;
    Vector3 currentVelocityBall2;
    Vector3 oppositeForceBall3;
    Vector3 currentVelocityBall3;
    Vector3 oppositeForceP;
    Vector3 currentVelocityP;

    /// <summary>
    /// Both scales are 40, so the exit push equals the entry brake for an unchanged stored
    /// velocity.
    /// </summary>
    float entryForceScale = 40;
    float exitForceScale = 40;
    /// <summary>
    /// Each flag is true while its ball (Ball, Ball1, Ball2, Ball3) is outside the trigger and
    /// false while it is inside.
    /// </summary>
    public bool one;
    public bool two;
    public bool three;
    public bool four;
    public float timer;
	// Use this for initialization
	void Start () {

        // The first instance to run Start becomes SDS; a second copy removes itself.
        if (SlowDownScript.SDS == null)
        {
            SlowDownScript.SDS = this;
        }
        else if (SlowDownScript.SDS != this)
        {
            Destroy(this.gameObject);
        }

        one = true;
        two = true;
        three = true;
        four = true;
    }
	
	// Update is called once per frame
	void Update () {
        // The timer keeps running while a ball is inside, so the object is destroyed on the first
        // frame after 30 seconds in which all four flags are true again.
        timer += Time.deltaTime;
        if (one && two && three && four && timer >= 30)
        {
            Destroy(this.gameObject);
        }
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Ball")
        {
            one = false;
            // Example: velocity (2, -3) gives an opposite force of (-2, 3), applied as (-80, 120)
            // after scaling by 40.
            currentVelocityBall = other.attachedRigidbody.velocity;
            oppositeForceBall = -currentVelocityBall;
            other.attachedRigidbody.AddRelativeForce(new Vector2(oppositeForceBall.x, oppositeForceBall.y) * entryForceScale);
        }
        else if (other.tag == "Ball1")
        {
            two = false;
            currentVelocityBall1 = other.attachedRigidbody.velocity;
            oppositeForceBall1 = -currentVelocityBall1;
            other.attachedRigidbody.AddRelativeForce(new Vector2(oppositeForceBall1.x, oppositeForceBall1.y) * entryForceScale);
        }
        else if (other.tag == "Ball2")
        {
            three = false;
            currentVelocityBall2 = other.attachedRigidbody.velocity;
            oppositeForceBall2 = -currentVelocityBall2;
            other.attachedRigidbody.AddRelativeForce(new Vector2(oppositeForceBall2.x, oppositeForceBall2.y) * entryForceScale);
        }
        else if (other.tag == "Ball3")
        {
            four = false;
            currentVelocityBall3= other.attachedRigidbody.velocity;
            oppositeForceBall3 = -currentVelocityBall3;
            other.attachedRigidbody.AddRelativeForce(new Vector2(oppositeForceBall3.x, oppositeForceBall3.y) * entryForceScale);
        }
        else if (other.tag == "MissilePowerUp" || other.tag == "ThreeB" || other.tag == "GoldCoin" || other.tag == "BrownzCoin" || other.tag == "SilverCoin")
        {
            // All pickup tags share one slot, so when two pickups overlap the trigger, the later
            // entry's velocity is used for both exits.
            currentVelocityP = other.attachedRigidbody.velocity;
            oppositeForceP = -currentVelocityP;
            other.attachedRigidbody.AddRelativeForce(new Vector2(oppositeForceP.x, oppositeForceP.y) * entryForceScale);

        }


    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Ball")
        {
            one = true;
            // The push reuses the velocity recorded on entry, not the slowed velocity the body has
            // now.
            other.attachedRigidbody.AddRelativeForce(new Vector2(currentVelocityBall.x, currentVelocityBall.y) * exitForceScale);
        }
        else if (other.tag == "Ball1")
        {
            two = true;
            other.attachedRigidbody.AddRelativeForce(new Vector2(currentVelocityBall1.x, currentVelocityBall1.y) * exitForceScale);
        }
        else if (other.tag == "Ball2")
        {
            three = true;
            other.attachedRigidbody.AddRelativeForce(new Vector2(currentVelocityBall2.x, currentVelocityBall2.y) * exitForceScale);
        }
        else if (other.tag == "Ball3")
        {
            four = true;
            other.attachedRigidbody.AddRelativeForce(new Vector2(currentVelocityBall3.x, currentVelocityBall3.y) * exitForceScale);
        }
        else if (other.tag == "MissilePowerUp" || other.tag == "ThreeB" || other.tag == "GoldCoin" || other.tag == "BrownzCoin" || other.tag == "SilverCoin")
        {

            other.attachedRigidbody.AddRelativeForce(new Vector2(currentVelocityP.x, currentVelocityP.y) * exitForceScale);
        }


    }



    public static SlowDownScript SDS;
}
