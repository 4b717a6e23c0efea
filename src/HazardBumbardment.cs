/*
 * Runs a hazard shower. It spawns a background box, then drops hazardCount random hazards one at a
 * time, shaking the camera and paying 50000 points once all have fallen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class HazardBumbardment : MonoBehaviour {

	public GameObject[] hazards;
	public Vector3 spawnValues;
	public int hazardCount=20;
	public float spawnWait;
	public float startWait;

	public GameObject Backgorundbox;


	// Use this for initialization
	void Start () {

		StartCoroutine (SpawnWaves ());
		Instantiate (Backgorundbox, this.transform.position, Quaternion.identity);
	}
	IEnumerator SpawnWaves()
	{
		TouchControl1.TC.canControl = true;
		yield return new WaitForSeconds (startWait);
		for (int i = 0; i < hazardCount; i++)
		{
			GameObject hazard = hazards [Random.Range (0, hazards.Length)];
			// Only z comes from spawnValues; x is 0 to 4 and y is 12 to 17.
			Vector3	spawnPosition=new Vector3(Random.Range(0f,4f),Random.Range(12f,17f),spawnValues.z);
			Quaternion spawnRotation = Quaternion.identity;
			Instantiate (hazard, spawnPosition, spawnRotation);
			yield return new WaitForSeconds (spawnWait);
			// Each call restarts a 3 s shake, so the shaking lasts through the whole wave.
			GM.instance.ShakeCamerafun (0.1f, 3f);
		}
		GM.instance.ShakeCamerafun (0.1f, 3f);
		GM.instance.score += 50000;
		GM.instance.ScoreUpdate ();
	}


}
