// Stand-in for the ads SDK's script (an ad service, not rebuilt here): a banner request is only
// logged, and no banner is shown.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public static GoogleMobileAdsDemoScript Google;

    void Start()
    {
        if (Google == null)
        {
            Google = this;
        }
        else if (Google != this)
        {
            Destroy(gameObject);
        }
    }

    public void RequestBanner()
    {
        Debug.Log("Banner ad requested (ads stand-in: none is shown)");
    }
}
