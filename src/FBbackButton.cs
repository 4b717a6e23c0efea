using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class FBbackButton : MonoBehaviour
{
	void Start ()
    {
        
    }
	
	// Update is called once per frame
	void Update ()
    {
         
         
        // GetKey is true on every frame the key is held, so the scene load can be requested more
        // than once while Back is down.
        if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
            {
                // If the Android Back Button is pressed, return to the menu
               Quitmenu();
            }
    }

    /// <summary>
    /// Also public so a UI button can call it.
    /// </summary>
    public void Quitmenu()
    {
        SceneManager.LoadScene("Menu");
    }

}
