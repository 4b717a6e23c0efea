/*
 * Counts 2D collisions on this object. Each of the first three hits spawns Explosition, Sound and
 * one random PowerOrCoins prefab at its position, and calls DestroyBricks on GM.instance. The
 * third hit also destroys the object.
 */
using UnityEngine;

public class BirdScript : MonoBehaviour
{
    int HitCount;
    public GameObject Explosition, Sound;
    public GameObject[] PowerOrCoins = new GameObject[3];

    private void OnCollisionEnter2D(Collision2D other)
    {
        if (HitCount == 0)
        {
            Instantiate(Explosition, transform.position, Quaternion.identity);
            Instantiate(Sound, transform.position, Quaternion.identity);
            // The integer overload of Random.Range excludes its upper bound, so the index is 0, 1
            // or 2, and all three array slots must be assigned.
            Instantiate(PowerOrCoins[Random.Range(0, 3)], transform.position, Quaternion.identity);
            GM.instance.DestroyBricks();
            HitCount++;
        }
        else if (HitCount == 1)
        {
            Instantiate(Sound, transform.position, Quaternion.identity);
            Instantiate(Explosition, transform.position, Quaternion.identity);
            Instantiate(PowerOrCoins[Random.Range(0, 3)], transform.position, Quaternion.identity);
            GM.instance.DestroyBricks();
            HitCount++;
        }
        else if (HitCount == 2)
        {
            Instantiate(Sound, transform.position, Quaternion.identity);
            Instantiate(Explosition, transform.position, Quaternion.identity);
            Instantiate(PowerOrCoins[Random.Range(0, 3)], transform.position, Quaternion.identity);
            GM.instance.DestroyBricks();
            HitCount++;
            // This runs on the third hit, after HitCount has already become 3.
            Destroy(gameObject);
        }




    }
   
}
