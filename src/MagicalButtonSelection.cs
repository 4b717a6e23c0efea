/*
 * Handles a grid of numbered buttons. Each handler plays a click by spawning the ClickSound
 * object, records which page the button sits on through the shared ScrollSnapRect.control
 * instance, saves it, and then loads a scene by build index. The numbers follow fixed ranges:
 * Button1–Button12 use page 0 and scenes 50–61, Button13–Button25 use page 1 and scenes 62–74, and
 * Button26 uses page 2 and scene 75. Button n always loads build index n + 49.
 * ScrollSnapRect.control must already exist when a handler runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MagicalButtonSelection : MonoBehaviour
{
    /// <summary>
    /// A prefab that is copied on every click, so each press creates a new instance of it.
    /// </summary>
    public GameObject ClickSound;
    /// <summary>
    /// The public, parameterless methods can be wired to a UI button's click event in the
    /// inspector. Each method is a copy of this one with a different page and scene number.
    /// </summary>
    public void Button1() 
    {
        // The copy is placed at this object's position with no rotation.
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        // PageNo is set before Save is called, so the saved state includes the page of the pressed
        // button.
        ScrollSnapRect.control.PageNo = 0;
        // Saving happens before the scene load, because LoadScene replaces the current scene right
        // after.
        ScrollSnapRect.control.Save();
        // Build index 50 is loaded, which is 49 more than the button number. Adding scenes to the
        // build list or reordering it changes which scene each button opens.
        SceneManager.LoadScene(50);
    }
    public void Button2()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(51);

    }
    public void Button3()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(52);
    }
    public void Button4()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(53);
    }
    public void Button5()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(54);
    }
    public void Button6()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(55);
    }
    public void Button7()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(56);
    }
    public void Button8()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(57);
    }
    public void Button9()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(58);
    }
    public void Button10()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(59);
    }
    public void Button11()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(60);
    }
    public void Button12()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 0;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(61);
    }
    /// <summary>
    /// Button13 is the first handler on the second page. Its index rule is unchanged: 13 + 49 = 62.
    /// </summary>
    public void Button13()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        // Page 1 covers Button13 through Button25, so thirteen buttons here, against twelve on
        // page 0.
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(62);
    }
    public void Button14()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(63);
    }
    public void Button15()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(64);
    }
    public void Button16()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(65);
    }
    public void Button17()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(66);
    }
    public void Button18()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(67);
    }
    public void Button19()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(68);
    }
    public void Button20()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(69);
    }
    public void Button21()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(70);
    }
    public void Button22()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(71);
    }
    public void Button23()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(72);
    }
    public void Button24()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        SceneManager.LoadScene(73);
    }
    public void Button25()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 1;
        ScrollSnapRect.control.Save();
        // Scene 74 is the last one stored with page 1.
        SceneManager.LoadScene(74);
    }
    /// <summary>
    /// Button26 is the only handler that uses page 2.
    /// </summary>
    public void Button26()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);
        ScrollSnapRect.control.PageNo = 2;
        ScrollSnapRect.control.Save();
        // 26 + 49 = 75, the highest build index loaded by any of these handlers.
        SceneManager.LoadScene(75);
    }
}
