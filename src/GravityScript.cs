/*
 * Moves a falling pickup or bomb and resolves what it touches. Coins score points on the player, a
 * bomb on the player takes control away, and balls or a Destroyer remove it.
 */
using UnityEngine;

public class GravityScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Falls along its own down axis at a random 1.5 to 4 units per second.
		GetComponent<Rigidbody2D> ().velocity = -transform.up * Random.Range (1.5f, 4f);
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{

		// Destroy only takes effect at the end of the frame, so the score lines after it still
		// run. GoldCoin gives 2000 points, SilverCoin 1000 and BrownzCoin 500.
		if (other.gameObject.tag == "Player" && this.gameObject.tag == "GoldCoin") {

			Instantiate (GM.instance.CoinPickUpSound, this.transform.position, Quaternion.identity);
			Destroy (this.gameObject);
			GM.instance.score += 2000;
			GM.instance.ScoreUpdate ();
		} 
		else if (other.gameObject.tag == "Player" && this.gameObject.tag == "SilverCoin") {
			Instantiate (GM.instance.CoinPickUpSound, this.transform.position, Quaternion.identity);
			Destroy (this.gameObject);
			GM.instance.score += 1000;
			GM.instance.ScoreUpdate ();
		} 
		else if (other.gameObject.tag == "Player" && this.gameObject.tag == "BrownzCoin") {
			Instantiate (GM.instance.CoinPickUpSound, this.transform.position, Quaternion.identity);
			Destroy (this.gameObject);
			GM.instance.score += 500;
			GM.instance.ScoreUpdate ();


		}
		else if (other.gameObject.tag == "Player" && this.gameObject.tag == "BombBox") {

			// A bomb on the player spawns HeartAttack at the ball, removes control, hands control
			// back to resetCanControl and stops the player's body.
			Instantiate (TouchControl1.TC.HeartAttack, TouchControl1.TC.BallTranseform.transform.position  , Quaternion.identity);
			TouchControl1.TC.canControl = false;
			Destroy (this.gameObject);
			TouchControl1.TC.resetCanControl ();
			other.attachedRigidbody.velocity = new Vector2 (0, 0);


		}
		else if (other.gameObject.tag == "Ball" && this.gameObject.tag == "BombBox" ||
			other.gameObject.tag == "Ball1" && this.gameObject.tag == "BombBox" ||
			other.gameObject.tag == "Ball2" && this.gameObject.tag == "BombBox" ||
			other.gameObject.tag == "Ball3" && this.gameObject.tag == "BombBox" || 
			other.gameObject.tag == "FireBall" && this.gameObject.tag == "BombBox"||
			other.gameObject.tag == "Missiles" && this.gameObject.tag == "BombBox") {


			Destroy (this.gameObject);
		}
		else if ( other.gameObject.tag == "Destroyer"  )
		{

			Destroy (this.gameObject);
		}

	}


}
