/*
 * Moves the player only along x from joystick input and clamps it inside the screen's width.
 * Anything that bumps into it has its velocity reset and gets a fixed upward push.
 */
using UnityEngine;

public class PlayerMove : MonoBehaviour
{

    public NewJoyStick joystick;
    public Renderer rend;

    public float speed;

    public Camera cam;
    private float maxWidth;

    private Vector3 PlayerPos;

    public Collider2D thisCollider;

    void Start()
    {

        if (cam == null)
        {

            cam = Camera.main;
        }

        Vector3 upperCorner = new Vector3(Screen.width, Screen.height, 0.0f);

        // Converting the screen's top-right corner to world space gives the right edge. For
        // example, an edge at 5 and a half-width of 0.5 make maxWidth 4.5.
        Vector3 targetWidth = cam.ScreenToWorldPoint(upperCorner);

        float objectWidth = rend.bounds.extents.x; //extents = size of width / 2
     
        maxWidth = targetWidth.x - objectWidth;
    }

    void Update()
    {

        // The joystick value is divided by 10 and added each frame, so an input of 1 moves the
        // player 0.1 units per frame.
        float move = joystick.Horizontal() / 10;
    
         float widthPosition = transform.position.x + move;
            
        // The clamp is symmetric, -maxWidth to maxWidth, and y and z are forced to 0 every frame.
        PlayerPos = new Vector3(Mathf.Clamp(widthPosition, -maxWidth,maxWidth), 0f, 0f);


        transform.position = PlayerPos;


    }


   void OnCollisionEnter2D(Collision2D col)
    {

        // Zeroing the velocity first makes every bounce the same strength, whatever speed the body
        // arrived with.
        col.rigidbody.velocity = Vector3.zero;
        col.rigidbody.AddForce(new Vector2(0, 120));


    }


}
