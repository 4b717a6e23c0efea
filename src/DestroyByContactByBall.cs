/*
 * On any 2D collision, spawns an explosion and a sound, calls DestroyBricks on GM.instance, drops
 * one random PowerOrCoins prefab, then destroys this object.
 */
using UnityEngine;

public class DestroyByContactByBall : MonoBehaviour
{
    public GameObject Explosition, Sound;
    public GameObject [] PowerOrCoins = new GameObject[3];

    private void OnCollisionEnter2D(Collision2D other)
    {
        Instantiate(Explosition, transform.position, Quaternion.identity);
        Instantiate(Sound, transform.position, Quaternion.identity);
        GM.instance.DestroyBricks();
        // The index is 0, 1 or 2, because the upper bound is excluded.
        Instantiate(PowerOrCoins[Random.Range(0, 3)], transform.position, Quaternion.identity);
        Destroy(gameObject);
    }

}
