using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class CreditMenuScript : MonoBehaviour {

	void Update()
    {
         
         
        // Acts only on the frame the key goes down, so a long press requests the menu load once.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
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
