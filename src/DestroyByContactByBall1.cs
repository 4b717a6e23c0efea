/*
 * Takes three collisions before it is destroyed. Each of the first two hits shows VasAnim for one
 * second, spawns Explosition and swaps the active Hit object. The third hit spawns LastExplosition
 * and destroys the object. Every hit drops one random PowerOrCoins prefab and calls DestroyBricks
 * on GM.instance.
 */
using UnityEngine;

public class DestroyByContactByBall1 : MonoBehaviour {

    int HitCount;
    public GameObject Sound, Explosition,VasAnim,Hit0,Hit1,Hit2, LastExplosition;
    public GameObject[] PowerOrCoins = new GameObject[3];

    private void OnCollisionEnter2D(Collision2D other)
    {
        // Sound plays on every collision, before HitCount is checked.
        Instantiate(Sound, transform.position, Quaternion.identity);

        if(HitCount==0)
        {
            Invoke("callVasAnim", 0f);
            // VasAnim is turned on at once and off one second later. If a second hit lands within
            // that second, the first timer still hides it early.
            Invoke("stopVasAnim", 1f);
            Instantiate(Explosition, transform.position, Quaternion.identity);
            // Hit0, Hit1 and Hit2 act as damage stages, and only the stage for the current hit
            // count stays active.
            Hit0.SetActive(false);
            Hit1.SetActive(true);
            Instantiate(PowerOrCoins[Random.Range(0, 3)], transform.position, Quaternion.identity);
            GM.instance.DestroyBricks();
            HitCount++;
        }
        else if (HitCount == 1)
        {
            Invoke("callVasAnim", 0f);
            Invoke("stopVasAnim", 1f);
            Instantiate(Explosition, transform.position, Quaternion.identity);
            Hit1.SetActive(false);
            Hit2.SetActive(true);
            Instantiate(PowerOrCoins[Random.Range(0, 3)], transform.position, Quaternion.identity);
            GM.instance.DestroyBricks();
            HitCount++;
        }
        else if (HitCount == 2)
        {
            // The final hit skips VasAnim and Explosition and uses LastExplosition instead.
            Instantiate(PowerOrCoins[Random.Range(0, 3)], transform.position, Quaternion.identity);
            Instantiate(LastExplosition, transform.position, Quaternion.identity);
            GM.instance.DestroyBricks();
            HitCount++;
            Destroy(gameObject);
        }

    }

    void callVasAnim()
    {
        VasAnim.SetActive(true);
    }

    void stopVasAnim()
    {
        VasAnim.SetActive(false);
    }
}
