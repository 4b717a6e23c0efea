using UnityEngine;

public class SnowMan : MonoBehaviour {


    public GameObject Box;
    public GameObject BoxSpwanPosition;
    public GameObject Sound;
    public GameObject Explo;
    public GameObject[] PowerOrCoins = new GameObject[3]; 
    int count =1;
    private Animator anim;
    public float interval = 6f;
    float time;
    float nextThrow;
	// Use this for initialization
	void Start () {
        anim = GetComponent<Animator>();
	
	}
	
	// Update is called once per frame
	void Update () {
        time += Time.deltaTime;
        // nextThrow starts at 0, so the first throw comes on the first frame and then one every
        // interval seconds. The box appears 0.2 s after the Throw trigger.
        if (time >= nextThrow)
        {
            anim.SetTrigger("Throw");
            Invoke("ThrowBox", 0.2f);
            nextThrow += interval;
        }
	
	}

    public void ThrowBox()
    {
        Instantiate(Box, BoxSpwanPosition.transform.position, Quaternion.identity);
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        // This check must stay before the count <= 2 branch so that one hit runs only one branch.
        // count starts at 1: hits one and two drop a reward, and the third also destroys the
        // snowman.
        if (count >= 3)
        {
            count++;
            Instantiate(Explo, transform.position, Quaternion.identity);
            Instantiate(Sound, transform.position, Quaternion.identity);
            GM.instance.DestroyBricks();
            // Random.Range with ints excludes 3, so PowerOrCoins needs at least three entries.
            Instantiate(PowerOrCoins[Random.Range(0,3)], transform.position, Quaternion.identity);
            Destroy(this.gameObject);
        }
        if(count <=2)
        {
            count++;
            Instantiate(Explo, transform.position, Quaternion.identity);
            Instantiate(Sound, transform.position, Quaternion.identity);
            GM.instance.DestroyBricks();
            Instantiate(PowerOrCoins[Random.Range(0, 3)], transform.position, Quaternion.identity);
        }
    }
}
