// Stand-in for the Unity Ads rewarded video (an ad service, not rebuilt): it only counts the
// videos asked for. No reward is decided here: the game grants it.
using UnityEngine;

public class UnityAdsMain : MonoBehaviour
{
    public static UnityAdsMain instance;

    public int videos;

    private void Awake()
    {
        instance = this;
    }

    public void ShowRewardedVideo()
    {
        videos++;
    }
}
