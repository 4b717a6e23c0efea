/*
 * Three UI button handlers each play the click sound and load the scene with build index 43, 44 or
 * 45.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TrialButtonSelection : MonoBehaviour {

    public GameObject ClickSound;

    public void Button1()
    {
        Instantiate(ClickSound, this.transform.position, Quaternion.identity);
        SceneManager.LoadScene(43);
    }
    public void Button2()
    {
        Instantiate(ClickSound, this.transform.position, Quaternion.identity);
        SceneManager.LoadScene(44);
    }
    public void Button3()
    {
        Instantiate(ClickSound, this.transform.position, Quaternion.identity);
        SceneManager.LoadScene(45);
    }
}
