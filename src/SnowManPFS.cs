/*
 * Moves this object along the Path transforms in order at Speed units per second, looping back to
 * the first point after the last one. It faces y = 180 after reaching each point and resets to 0
 * on wrap. Gizmos draw each point as a sphere of radius ReachDistance.
 */
using UnityEngine;

public class SnowManPFS : MonoBehaviour {

    public Transform[] Path;
    public int currentPoint;
    public float Speed = 0.8f;
    public float ReachDistance = 0.2f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // The distance is measured before this frame's move, so arrival is detected one frame
        // after the object comes within ReachDistance.
        float distance = Vector3.Distance(Path[currentPoint].position, transform.position);

        transform.position = Vector3.MoveTowards(transform.position, Path[currentPoint].position, Time.deltaTime * Speed);

        if (distance <= ReachDistance)
        {
            transform.rotation =Quaternion.Euler(0,180,0);
            currentPoint++;
           
        }

        // Wrapping here, after the increment, keeps currentPoint in range before the next frame
        // indexes Path.
        if (currentPoint >= Path.Length)
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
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
