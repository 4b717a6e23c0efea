/*
 * Gives a 3D Rigidbody the velocity velo on start. On any collision it removes itself and spawns
 * Expo in its place.
 */
using UnityEngine;

public class HazardScript : MonoBehaviour {
	Rigidbody rb ;
	public Vector3 velo;
	public GameObject Expo;

	// Use this for initialization
	void Start () {

		rb = GetComponent<Rigidbody> ();
		rb.velocity = velo;
		
	}
	
	void OnCollisionEnter(Collision other)
	{

		Destroy (this.gameObject);
		Instantiate (Expo, this.transform.position, Quaternion.identity);
	}
}
