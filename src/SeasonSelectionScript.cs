/*
 * Handles the season selection screen: each button handler spawns the ClickSound prefab at this
 * object's position and, except soundFun, loads its scene by name. Update checks every frame so
 * the Android back key spawns the sound and returns to Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SeasonSelectionScript : MonoBehaviour
{

    public GameObject ClickSound;//sounds varibles//


    // Update is called once per frame
    void Update()
    {
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            // The back key does nothing unless build index 1 is active, so moving this scene in
            // the build order stops it working.
            if (SceneManager.GetActiveScene().buildIndex == 1)
            {
                Instantiate(ClickSound, transform.position, Quaternion.identity);//sound creation
                SceneManager.LoadScene("Menu");
            }
        }
    }

    public void cancleButton()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);//sound creation
        SceneManager.LoadScene("Menu");
    }
    /// <summary>
    /// Plays the click sound only and changes no scene.
    /// </summary>
    public void soundFun()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);//sound creation
    }
    public void MagicalWorldFun()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);//sound creation
        SceneManager.LoadScene("MagicalWorld");
    }
    public void ToonWorldFun()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);//sound creation
        SceneManager.LoadScene("ToonWorld");
    }
    public void TrialWorldFun()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);//sound creation
        SceneManager.LoadScene("TrialWorld");
    }
}
