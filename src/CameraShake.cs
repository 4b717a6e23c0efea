/*
 * Offsets this object by random amounts for a short time after each left mouse click, then moves
 * MainCam back to a fixed position.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour {

    public float shakeTime;
    public float shakeAmt;
    public Camera MainCam;
	
	// Update is called once per frame
	void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            ShakeCamerafun(0.05f, 0.5f);
        }

        // Each shaking frame adds a new offset to the current position, so the camera wanders
        // until shakeTime drops below zero.
        if (shakeTime >= 0f)
        {
            Vector2 ShakePos = Random.insideUnitCircle * shakeAmt;
            transform.position = new Vector3(transform.position.x + ShakePos.x, transform.position.y + ShakePos.y, transform.position.z);
            shakeTime -= Time.deltaTime;
            // This is scheduled on every shaking frame, so ResetCam keeps firing for about 0.5 s
            // after shaking ends.
            Invoke("ResetCam", 0.5f);
        }
	}

    public void ShakeCamerafun(float ShakePwr, float ShakeDur)
    {
        shakeAmt = ShakePwr;
        shakeTime = ShakeDur;
    }

    public void ResetCam()
    {
        MainCam.transform.position = new Vector3(0,3,-10);
    }

}
