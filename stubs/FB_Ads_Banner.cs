// Stand-in for the Facebook Audience Network banner (an ad service, not rebuilt): it only keeps
// whether the banner is shown.
using UnityEngine;

public class FB_Ads_Banner : MonoBehaviour
{
    public static FB_Ads_Banner instance;

    public bool shown;

    private void Awake()
    {
        instance = this;
    }

    public void ShowFBBanner()
    {
        shown = true;
    }

    public void HideFBBanner()
    {
        shown = false;
    }
}
