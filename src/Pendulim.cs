using UnityEngine;

public class Pendulim : MonoBehaviour 
{

	public Vector3 pos1 = new Vector3(-4,0,0);
    public Vector3 pos2 = new Vector3(4,0,0);
    public float speed = 1;

	
	// Update is called once per frame
	void Update () 
	{
		// (sin+1)/2 stays within 0..1, so the object swings between pos1 and pos2. With speed 1,
		// one full cycle takes about 6.28 seconds.
		transform.position = Vector3.Lerp(pos1,pos2,(Mathf.Sin(speed*Time.time)+1)/2); 
	}
	

}
