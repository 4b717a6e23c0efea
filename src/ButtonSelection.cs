/*
 * Click handlers for level selection, written as parameterless public methods that a UI Button's
 * OnClick list can call. Each method follows the same sequence: it spawns the click-sound prefab,
 * writes a page number into the static ScrollSnapRect.control instance, calls that instance's
 * Save, and then loads a scene by build index. The methods differ only in two constants. ButtonN
 * loads build index N + 2. PageNo is 0 for Button1 to Button12, 1 for Button13 to Button25, and 2
 * for Button26. ButtonSelection1 continues the same numbering from Button27.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonSelection : MonoBehaviour {

    /// <summary>
    /// Prefab cloned at this object's position with no rotation on every press; it is assigned in
    /// the Inspector and no method here checks it before use.
    /// </summary>
    public GameObject ClickSound;
    /// <summary>
    /// Worked case: this handler stores PageNo 0 and loads build index 3, which fits the rule that
    /// every scene index is the button number plus two.
    /// </summary>
    public void Button1()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        // Page 0 covers Button1 through Button12, and PageNo is set before Save is called so that
        // Save sees the new value.
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        // An int argument selects a scene by its position in the build settings list, so
        // reordering that list changes which scene every handler opens.
        SceneManager.LoadScene(3);


    }

    public void Button2()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);

        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(4);
    }

    public void Button3()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(5);
    }
    public void Button4()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(6);
    }

    public void Button5()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(7);


    }

    /// <summary>
    /// Middle of the page 0 group: stores 0 and loads index 8 (6 + 2).
    /// </summary>
    public void Button6()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);

        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(8);
    }

    public void Button7()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(9);
    }
    public void Button8()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(10);
    }

    public void Button9()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(11);


    }

    public void Button10()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);

        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(12);
    }

    public void Button11()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(13);
    }
    /// <summary>
    /// Last handler on page 0: stores 0 and loads index 14.
    /// </summary>
    public void Button12()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(14);
    }
    /// <summary>
    /// Button13 is the first handler to store page 1, and it loads index 15.
    /// </summary>
    public void Button13()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        // Page 1 covers Button13 through Button25, which is thirteen handlers against the twelve
        // on page 0.
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(15);
    }

    public void Button14()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);

        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(16);
    }

    public void Button15()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(17);
    }
    public void Button16()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(18);
    }

    public void Button17()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(19);


    }

    public void Button18()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);

        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(20);
    }

    public void Button19()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(21);
    }
    /// <summary>
    /// Page 1 group continues: stores 1 and loads index 22 (20 + 2).
    /// </summary>
    public void Button20()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(22);
    }

    public void Button21()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(23);


    }

    public void Button22()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);

        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(24);
    }

    public void Button23()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(25);
    }
    public void Button24()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(26);
    }
    /// <summary>
    /// Last handler on page 1: stores 1 and loads index 27.
    /// </summary>
    public void Button25()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo =1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(27);
    }
    /// <summary>
    /// Button26 is the only page 2 handler in this class; the rest of page 2 is in
    /// ButtonSelection1.
    /// </summary>
    public void Button26()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);
        // PageNo 2 is written before Save and before the load of index 28, so every page 2 level
        // saves the same page whichever class handles it.
        ScrollSnapRect.control.PageNo = 2;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(28);
    }
}
