/*
 * Moves the object through the Path waypoints in order at Speed units per second and loops back to
 * the first point. In the editor it draws a sphere of radius ReachDistance at each assigned point.
 */
using UnityEngine;

public class PathFollowingScript : MonoBehaviour
{

    public Transform[] Path;

    public int currentPoint;

    public float Speed = 2;

    public float ReachDistance = 1;

    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {

        // Distance is taken before this frame's move, so switching to the next point depends on
        // where the object stood at the start of the frame.
        float Distance = Vector3.Distance(Path[currentPoint].position, transform.position);

        transform.position = Vector3.MoveTowards(transform.position, Path[currentPoint].position, Time.deltaTime * Speed);

        if (Distance <= ReachDistance)
        {

            currentPoint++;

        }

        // With three points, reaching index 2 raises currentPoint to 3, which resets to 0, so the
        // route repeats.
        if (currentPoint >= Path.Length)
        {

            currentPoint = 0;

        }
    }

    void OnDrawGizmos()
    {

        if (Path.Length > 0)
        {

            for (int i = 0; i < Path.Length; i++)
            {

                if (Path[i] != null)
                {

                    Gizmos.DrawSphere(Path[i].position, ReachDistance);

                }

            }

        }

    }

}
