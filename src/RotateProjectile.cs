/*
 * Spins the object; only Z is scaled by frame time, and X and Y default to 0.
 */
using UnityEngine;

public class RotateProjectile : MonoBehaviour
{

    public float X, Y, Z = 40f;

    void Update()
    {

        transform.Rotate(X, Y, Z * Time.deltaTime);

    }

}
