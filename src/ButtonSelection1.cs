/*
 * Second set of level-select click handlers, covering Button27 through Button39, all on page 2.
 * Each method spawns the click prefab, sets ScrollSnapRect.control.PageNo to 2, calls Save, and
 * then loads build index N + 2, so Button27 opens index 29 and Button39 opens index 41. PageNo is
 * set before Save, and both run before LoadScene, so the stored page matches the scene that opens.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonSelection1 : MonoBehaviour {

    /// <summary>
    /// This field is separate from ButtonSelection.ClickSound, so each component needs its own
    /// prefab assigned in the Inspector.
    /// </summary>
    public GameObject ClickSound;
    /// <summary>
    /// Index 29 follows straight on from the 28 that ButtonSelection.Button26 loads, leaving no gap
    /// between the two classes.
    /// </summary>
    public void Button27()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 2;
        ScrollSnapRect.control.Save();
        // Worked case: 27 + 2 gives build index 29.
        SceneManager.LoadScene(29);


    }

    public void Button28()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);

        ScrollSnapRect.control.PageNo = 2;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(30);
    }

    public void Button29()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 2;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(31);
    }
    public void Button30()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 2;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(32);
    }

    /// <summary>
    /// Stores page 2 and loads index 33 (31 + 2).
    /// </summary>
    public void Button31()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 2;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(33);


    }

    public void Button32()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);

        ScrollSnapRect.control.PageNo = 2;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(34);
    }

    public void Button33()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 2;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(35);
    }
    public void Button34()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 2;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(36);
    }

    public void Button35()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 2;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(37);


    }

    /// <summary>
    /// Stores page 2 and loads index 38 (36 + 2).
    /// </summary>
    public void Button36()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);

        ScrollSnapRect.control.PageNo = 2;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(38);
    }

    public void Button37()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 2;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(39);
    }
    public void Button38()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 2;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(40);
    }
    /// <summary>
    /// Last handler: index 41 is the highest build index that either selection class loads.
    /// </summary>
    public void Button39()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 2;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(41);
    }

}
