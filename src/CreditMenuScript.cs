using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class CreditMenuScript : MonoBehaviour {

	void Update()
    {
         
         
        // Checks every frame while the key is held, so a long press requests the menu load again
        // on each frame.
        if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
            {
                // If the Android Back Button is pressed, return to the menu
               Quitmenu();
            }
    }

    /// <summary>
    /// Public so an on-screen back button can use the same path.
    /// </summary>
    public void Quitmenu()
    {
        SceneManager.LoadScene("Menu");
    }

}
