/*
 * Shows an animated "Initialising" label that cycles from one to four dots every two seconds, each
 * step lasting half a second, and switches to the "Menu" scene once six seconds have passed.
 * Update adds frame time to Timer and picks the text from the half-second band Timer falls in.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingScript : MonoBehaviour
{
    public Text LoadingText; //this is the Text that says 'Initialising' 

    /// <summary>
    /// It is public, so its starting value can be set in the inspector. A negative start shows no
    /// text until Timer reaches zero, because no branch matches below zero.
    /// </summary>
    public float Timer; //this is used to animate the 'initialising'


    void Awake()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Time.deltaTime is the seconds since the last frame, so Timer counts real time whatever
        // the frame rate.
        Timer = Timer + Time.deltaTime;
        // Neighbouring bands share their endpoints, and the first matching branch wins. For
        // example, Timer exactly 0.5 shows one dot, not two.
        if (Timer <= 0.5f && Timer >= 0)
        {
            LoadingText.text = "Initialising.";
        }
        else if (Timer <= 1 && Timer >= 0.5f)
        {
            LoadingText.text = "Initialising..";
        }
        else if (Timer <= 1.5f && Timer >= 1)
        {
            LoadingText.text = "Initialising...";
        }
        else if (Timer <= 2f && Timer >= 1.5f)
        {
            LoadingText.text = "Initialising....";
        }
        else if (Timer <= 2.5f && Timer >= 2)
        {
            // From here the one-to-four dot pattern repeats, first over 2–4 seconds and then over
            // 4–6.
            LoadingText.text = "Initialising.";
        }
        else if (Timer <= 3 && Timer >= 2.5f)
        {
            LoadingText.text = "Initialising..";
        }
        else if (Timer <= 3.5f && Timer >= 3)
        {
            LoadingText.text = "Initialising...";
        }
        else if (Timer <= 4f && Timer >= 3.5f)
        {
            LoadingText.text = "Initialising....";
        }
        else if (Timer <= 4.5f && Timer >= 4)
        {
            LoadingText.text = "Initialising.";
        }
        else if (Timer <= 5 && Timer >= 4.5f)
        {
            LoadingText.text = "Initialising..";
        }
        else if (Timer <= 5.5f && Timer >= 5f)
        {
            LoadingText.text = "Initialising...";
        }
        else if (Timer <= 6f && Timer >= 5.5f)
        {
            LoadingText.text = "Initialising....";
        }
        else if (Timer >= 6f)
        {
            SceneManager.LoadScene("Menu");
        }
    }
}
