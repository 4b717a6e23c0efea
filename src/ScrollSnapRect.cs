using UnityEngine;
using UnityEngine.UI;
using System.IO;

/// <summary>
/// Page memory of the level list. The level buttons set PageNo and Save it before a level loads;
/// Start reads it back and scrolls the list's ScrollRect to that page, so returning to the menu
/// shows the page the player picked from.
/// </summary>
public class ScrollSnapRect : MonoBehaviour {

    public static ScrollSnapRect control;

    public int PageNo;
    // Pages of the level list, evenly spaced along the ScrollRect.
    public int PageCount = 3;

    void Start () {

        if (control == null)
        {
            control = this;
        }
        else if (control != this)
        {
            Destroy(gameObject);
        }

        if (File.Exists(Application.persistentDataPath + "/PageNo.dat"))
        {
            PageNo = JsonUtility.FromJson<PageNoSelection>(File.ReadAllText(Application.persistentDataPath + "/PageNo.dat")).PageNo;
        }

        GetComponent<ScrollRect>().horizontalNormalizedPosition = (float)PageNo / (PageCount - 1);
    }

    public void Save()
    {
        PageNoSelection data = new PageNoSelection();
        data.PageNo = PageNo;
        File.WriteAllText(Application.persistentDataPath + "/PageNo.dat", JsonUtility.ToJson(data));
    }
}
