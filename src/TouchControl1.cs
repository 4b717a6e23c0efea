/*
 * Drives a paddle that follows the mouse's horizontal position, clamped to the screen edges, and
 * sets its left or right indicator image from mouse motion. It launches the ball or fire ball when
 * the fire pad allows and play is false, fires Rocket salvos of MissileCount shots, and spawns
 * three extra balls on request. When a ball hits the paddle, its new velocity depends on where it
 * struck. The static TC holds the first instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class TouchControl1 : MonoBehaviour {


    public GameObject HeartAttack;
    public int MissileCount;
    public bool canControl = false;
    public Camera cam;
    public GameObject ShieldAnim;
    public GameObject Shield;
    public LaunchButtonSrcipt FirepadObject;
    public float xx = 6;
    public float yy = 3;
    private float maxWidth;
    public GameObject FireBball;
    public GameObject ball;
    public GameObject ball1;
    public GameObject ball2;
    public GameObject ball3;
    public Transform BallTranseform;
    public GameObject leftImg;
    public GameObject right;
    public GameObject center;
    public bool play;
    public GameObject Rocket;
    public GameObject calculator;
    public GameObject rcalculator;
    public float FireRate = 0.5f;
    public float nextFire = 1;
    public bool StartLaunching;
    public int TotalLaunch;
    public bool ThreeBLaunch;
    public bool FireBallBool;
    static public TouchControl1 TC;

    Rigidbody2D rb;

	// Use this for initialization
	void Start () {

        if (TouchControl1.TC == null)
        {
            TouchControl1.TC = this;
        }
        else if (TouchControl1.TC != this)
        {
            Object.Destroy(this.gameObject);
        }

        canControl = false;
        if (cam == null)
        {
            cam = Camera.main;
        }

        rb = GetComponent<Rigidbody2D>();

        // maxWidth is the world x of the screen's right edge minus half the paddle's width, so the
        // paddle's edge stays on screen.
        Vector3 upperCorner = new Vector3(Screen.width, Screen.height, 0.0f);
        Vector3 targetWidth = cam.ScreenToWorldPoint(upperCorner);
        float paddleHalfWidth = GetComponent<Renderer>().bounds.extents.x;
        maxWidth = targetWidth.x - paddleHalfWidth;
	
	}
	
	// Update is called once per frame
	void Update () {
        // A rocket fires every FireRate seconds; when TotalLaunch reaches MissileCount, the salvo
        // stops and the counter resets for the next salvo.
        if (StartLaunching && TotalLaunch >= 0)
        {
            if (Time.time > nextFire)
            {
                nextFire = Time.time + FireRate;
                Instantiate(Rocket, BallTranseform.transform.position, Quaternion.identity);
                TotalLaunch = TotalLaunch + 1;
                if (TotalLaunch == MissileCount)
                {
                    StartLaunching = false;
                    TotalLaunch = 0;
                }
            }
        }
        // This runs once per request, because the flag is cleared in the same frame after three
        // balls spawn and three lives are added.
        if (ThreeBLaunch)
        {
            Instantiate(ball3,BallTranseform.transform.position , Quaternion.identity);
            Instantiate(ball1, BallTranseform.transform.position, Quaternion.identity);
            Instantiate(ball2, BallTranseform.transform.position, Quaternion.identity);
            GM.instance.lives = GM.instance.lives + 3;
            ThreeBLaunch = false;
        }

	}

    void FixedUpdate()
    {
        if (canControl)
        {

            // Only the x coordinate is followed; y stays at 0.
            Vector3 wantedPosition = cam.ScreenToWorldPoint(Input.mousePosition);
            Vector2 playerPosition = new Vector2(wantedPosition.x, 0);

            float mousePosition = Mathf.Clamp(playerPosition.x, -maxWidth, maxWidth);
            playerPosition = new Vector2(mousePosition, playerPosition.y);

            rb.MovePosition(playerPosition);

            // Mouse movement within ±0.1 leaves the current indicator image as it is.
            if (Input.GetAxis("Mouse X") < -0.1)
            {
                leftsideMove();
            }

            if (Input.GetAxis("Mouse X") > 0.1)
            {
                RightsideMove();
            }

        }
        Instan();
    }

    public void Instan()
    {
        
        
            // Instan runs every physics step, but play stays true after a launch, so only one ball
            // spawns until play is reset elsewhere. A pending fire ball is used once and then
            // cleared.
            if (FirepadObject.FunCanFir() && play == false && FireBallBool == false)
            {
                Instantiate(ball, BallTranseform.position, Quaternion.identity);
                play = true;
             
            }
            else if (FirepadObject.FunCanFir() && play == false && FireBallBool == true)
            {
                Instantiate(FireBball, BallTranseform.position, Quaternion.identity);
                play = true;
                FireBallBool = false;
            }


        
            
        
        
    }

    public void resetCanControl()
    {
        // Control turns on 2.5 seconds after this call.
        Invoke("resetCanControl1", 2.5f);
    }

    public void resetCanControl1()
    {
        canControl = true;
    }

    void leftsideMove()
    {
        right.SetActive(false);
        center.SetActive(false);
        leftImg.SetActive(true);
    }

    void RightsideMove()
    {
        leftImg.SetActive(false);
        center.SetActive(false);
        right.SetActive(true);
    }
    void StopShieldAnimation()
    {
        Shield.SetActive(true);
        ShieldAnim.SetActive(false);
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        Shield.SetActive(false);
        ShieldAnim.SetActive(true);
        // The shield is hidden on every collision, but only a ball-tagged hit schedules its return
        // 0.5 seconds later.
        foreach (ContactPoint2D contact in col.contacts)
        {
            if (col.transform.tag == "Ball" || col.transform.tag == "Ball1" || col.transform.tag == "Ball2" || col.transform.tag == "Ball3")
            {
                Vector2 contactPos = contact.point;

                // Example: a contact 0.5 units right of the centre with xx = 6 and yy = 3 sets the
                // velocity to (3, 3). Each contact point overwrites the velocity, so the last one
                // decides.
                float distanceContactPoint = contactPos.x - transform.position.x;
                col.rigidbody.velocity = new Vector2(distanceContactPoint * xx, yy);
                Invoke("StopShieldAnimation", 0.5f);
                
            }
            if (col.transform.tag == "Ball")
            {
                // Starting from 6 and 3, both values rise by 0.25 for each contact until xx
                // exceeds 9 and yy exceeds 6, ending at 9.25 and 6.25 after 13 steps.
                if (xx <= 9 || yy <= 6)
                {
                    xx += 0.25f;
                    yy += 0.25f;
                }
            }
           
        }
    }

    public void ToggleControl(bool toggle)
    {
        canControl = toggle;
    }
}
