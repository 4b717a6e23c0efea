/*
 * Triggered by any 2D collision, it spawns Explo, counts one brick through GM, drops a random one
 * of Powers[0..2] and removes itself.
 */
using UnityEngine;

public class GiftBox : MonoBehaviour
{
	public GameObject Explo;
	public  GameObject[] Powers = new GameObject[3];


	void OnCollisionEnter2D(Collision2D other)
	{
			Instantiate (Explo, this.transform.position, Quaternion.identity);
			GM.instance.DestroyBricks ();
			Instantiate (Powers[Random.Range(0,3)], this.transform.position, Quaternion.identity);
			Destroy (this.gameObject);
	}
}
