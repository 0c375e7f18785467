using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game page: the tap-to-start guide over the page, and five more balls for a rewarded video.
/// </summary>
public class UI_Page_Game : MonoBehaviour
{
    public static UI_Page_Game instance;
    public Button _beginner;
    public Button _reward;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // Listeners are added once, in Start; RewardInit only shows both buttons again.
        _beginner.onClick.AddListener(Beginner);
        _reward.onClick.AddListener(Reward);
    }

    public void RewardInit()
    {
        _beginner.gameObject.SetActive(true);
        _reward.gameObject.SetActive(true);
    }

    void Beginner()
    {
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        // Starting the game hides the reward button too, so it can't be used once play has begun.
        _beginner.gameObject.SetActive(false);
        _reward.gameObject.SetActive(false);
        GameStart.instance.GameBegin();
    }

    void Reward()
    {
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        UnityAdsMain.instance.ShowRewardedVideo();
        // The balls are granted in the same call that asks for the video.
        BallsManager.instance.BallReward();
        // Only the reward button hides; the start guide stays.
        _reward.gameObject.SetActive(false);
    }
}
