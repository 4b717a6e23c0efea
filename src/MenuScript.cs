/*
 * Runs the main menu. Each button handler first plays a click by spawning the ClickSound prefab.
 * It then either shows one panel by toggling Canvas.enabled and switching the play, arrow, cross
 * and crying animations, or loads another scene by name. Panels come in open and close handlers
 * that undo each other's toggles. The Android back key opens the quit window, and a static field
 * keeps the first menu that started.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuScript : MonoBehaviour
{

    public Canvas MainCanvas;
    public Canvas QuitWindow;
    public Canvas ShopCanvas;
    public Canvas GiftCanvas;

    public GameObject PlayAnim;
    public GameObject RightBAnim;
    public GameObject LeftBAnim;
    public GameObject CrossBAnim;
    public GameObject CryingBaby;

    public GameObject ClickSound;

    /// <summary>
    /// Unity's overloaded null check treats a destroyed menu as null, so after a scene reload the
    /// new menu's Start takes this slot.
    /// </summary>
    public static MenuScript MenuControlor;

    // Use this for initialization
    void Start()
    {

        if (MenuControlor == null)
        {

            MenuControlor = this;

        }
        else if (MenuControlor != null)
        {

            Destroy(gameObject);

        }


        // Only the main canvas is visible at start; the quit, shop and gift panels stay hidden
        // until their handlers enable them.
        ShopCanvas.enabled = false;
        QuitWindow.enabled = false;
        GiftCanvas.enabled = false;


    }

    // Update is called once per frame
    void Update()
    {

        // On Android, Escape is reported for the system back button; on other platforms this check
        // skips the key entirely.
        if (Application.platform == RuntimePlatform.Android)
        {

            if (Input.GetKeyDown(KeyCode.Escape))
            {

                Quitmenu();

                // Quitmenu already hides the main canvas; also hiding the shop and gift panels
                // means back from either one leaves only the quit window showing.
                ShopCanvas.enabled = false;
                GiftCanvas.enabled = false;


            }

        }

    }

    public void StartGame()
    {

        // Every handler except LoadCreditMenu spawns a ClickSound instance at the menu's position
        // before doing anything else.
        Instantiate(ClickSound, transform.position, Quaternion.identity);

        // LoadScene by name only works if the scene is included in the build settings.
        SceneManager.LoadScene("SeasonSelectionWindow");

    }

    public void Quitmenu()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);

        // NoButton reverses each of these toggles, returning the menu to the state Start leaves it
        // in.
        CrossBAnim.SetActive(false);

        RightBAnim.SetActive(true);
        LeftBAnim.SetActive(true);

        QuitWindow.enabled = true;
        MainCanvas.enabled = false;

        PlayAnim.SetActive(false);
        CryingBaby.SetActive(true);


    }

    public void yesButton()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);

        // Application.Quit has no effect inside the editor, so this only closes a built player.
        Application.Quit();

    }

    public void NoButton()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);

        CrossBAnim.SetActive(true);

        CryingBaby.SetActive(false);

        RightBAnim.SetActive(false);
        LeftBAnim.SetActive(false);

        QuitWindow.enabled = false;
        MainCanvas.enabled = true;

        PlayAnim.SetActive(true);
    }

    public void FBButton()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);

        SceneManager.LoadScene("FaceBookWindow");

    }

    public void ShopFun()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);

        MainCanvas.enabled = false;
        ShopCanvas.enabled = true;

        PlayAnim.SetActive(false);
    }

    public void ShopCancleFun()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);

        MainCanvas.enabled = true;
        ShopCanvas.enabled = false;

        PlayAnim.SetActive(true);
    }

    public void GiftFun()
    {
        Instantiate(ClickSound, transform.position, Quaternion.identity);

        MainCanvas.enabled = false;
        // The shop is hidden too, so the gift panel opens on its own even when this is called
        // while the shop is open.
        ShopCanvas.enabled = false;
        GiftCanvas.enabled = true;

        PlayAnim.SetActive(false);
    }

    public void StopGiftFun()
    {

        Instantiate(ClickSound, transform.position, Quaternion.identity);

        MainCanvas.enabled = true;
        ShopCanvas.enabled = false;
        GiftCanvas.enabled = false;

        PlayAnim.SetActive(true);
    }

    public void LoadCreditMenu()
    {
        SceneManager.LoadScene("CreditScene");
    }

}
