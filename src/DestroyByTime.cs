using UnityEngine;

public class DestroyByTime : MonoBehaviour
{
    public float time = 2f ;

    // Use this for initialization
    void Start()
    {
        // Removes the object time seconds after it starts, 2 by default.
        Destroy(gameObject, time);

    }
}
