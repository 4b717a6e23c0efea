/*
 * Keeps the first instance in a static handle. When a ball-tagged object hits this object, the
 * code either uses up one of the spare ballCount or, if none are left, ends the round: it plays a
 * sound, shows GM's power canvas, stops TouchControl1 launching, and swaps each power button back
 * to its first variant. Every collision then destroys the other object and calls
 * GM.instance.loselives once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Destoryer : MonoBehaviour
{
    public static Destoryer obj;
    public GameObject screamSound;
    public bool destroyed;
    public int ballCount;
    /// <summary>
    /// The first instance to run Start keeps obj, and any later instance destroys its own
    /// GameObject.
    /// </summary>
    void Start()
    {
        if (obj == null)
        {
            obj = this;
        }
        else if (obj != this)
        {
            Destroy(gameObject);
        }
    }

     void OnCollisionEnter2D(Collision2D other)
    {
        // Because && binds before ||, each tag is paired with its own ballCount test. For example,
        // with ballCount 2, three ball hits give 1, then 0, and the third hit takes this branch.
        if (other.gameObject.tag == "Ball" && ballCount == 0 || other.gameObject.tag == "Ball1" && ballCount == 0 || other.gameObject.tag == "Ball2" && ballCount == 0 || other.gameObject.tag == "Ball3" && ballCount == 0)
        {
            Instantiate(screamSound, transform.position, Quaternion.identity);
            GM.instance.PowerCanvas.enabled = true;
            TouchControl1.TC.play = false;
            TouchControl1.TC.TotalLaunch = 0;
            TouchControl1.TC.StartLaunching = false;
            GM.instance.AddTwoLifePowerB2.SetActive(false);
            GM.instance.AddTwoLifePowerB.SetActive(true);
            GM.instance.BumbardmentpowerB2.SetActive(false);
            GM.instance.BumbardmentpowerB.SetActive(true);
            GM.instance.fireBallPowerB2.SetActive(false);
            GM.instance.fireBallPowerB.SetActive(true);
            // Set here and never cleared in this class.
            destroyed = true;
        }
        else if (other.gameObject.tag == "Ball" && ballCount >= 1 || other.gameObject.tag == "Ball1" && ballCount >= 1 || other.gameObject.tag == "Ball2" && ballCount >= 1 || other.gameObject.tag == "Ball3" && ballCount >= 1)
        {
            ballCount--;
        }
        else if (other.gameObject.tag == "Ball")
        {
            SlowDownScript.SDS.one = true;
        }
        else if (other.gameObject.tag == "Ball1")
        {
            SlowDownScript.SDS.two = true;
        }
        else if (other.gameObject.tag == "Ball2")
        {
            SlowDownScript.SDS.three = true;
        }
        else if (other.gameObject.tag == "Ball3")
        {
            SlowDownScript.SDS.four = true;
        }
        // These two lines run after whichever branch applied, and also when no branch matched.
        Destroy(other.gameObject);
        GM.instance.loselives();
    }
}
