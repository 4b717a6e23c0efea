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
         
         
        // GetKeyDown is true only on the frame Back goes down, so the scene load is requested once.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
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
