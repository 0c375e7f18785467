/*
 * Drives the revive screen. Each time it is enabled, it restarts a countdown from 9, shows the
 * best and current scores, stores the cup height to restart from, and dims the continue button
 * when no continues remain. A fixed-step countdown swaps the digit sprites, and at zero it leaves
 * through the same page calls as the decline button. The continue button restarts play at the
 * stored height.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Page_Revive : MonoBehaviour
{
    public static UI_Page_Revive instance;
    public Button _continue;
    public Image _continueImage;
    public Button _noThank;
    public Text _optimum;
    public Text _score;
    public Image _countDown;
    public float time;
    public int num;
    public List<Sprite> _countList;
    bool isContinue;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        _continue.onClick.AddListener(Continue);
        _noThank.onClick.AddListener(Nothanks);
    }

    void FixedUpdate()
    {
        CountDown();
    }

    private void OnEnable()
    {
        info();
    }

    public void info()
    {
        time = 0;
        num = 9;
        // _countList is indexed by the remaining count, so it needs at least ten sprites, for
        // indices 0 to 9.
        _countDown.sprite = _countList[num];
        _optimum.text = DateCacheManager.instance._bestScore + "M";
        _score.text = DataBaseManager.instance.GetScore() + "M";
        // Captured here so Continue can restart the game at the height the cup had when this page
        // opened.
        DataBaseManager.instance.cupY = CupsManager.instance.CupGame().position.y;
        isContinue = (DataBaseManager.instance.GetContinueTimes() > 0) ? true : false;
        if (isContinue)
        {
            _continueImage.color = new Color32(255, 255, 255, 255);
        }
        else
        {
            _continueImage.color = new Color32(255, 255, 255, 150);
        }
    }

    void CountDown()
    {
        // This runs from FixedUpdate, so time grows by the fixed step. The digit drops by one
        // after about a second and reaches 0 roughly nine seconds after info.
        if (num > 0)
        {
            if (time < 1)
            {
                time += Time.deltaTime;
            }
            else
            {
                time = 0;
                num--;
                _countDown.sprite = _countList[num];
            }
        }
        
        if (num == 0)
        {
            UI_Page.instance.CountingPage();
            UI_Page.instance.ReviveEscPage();
            UI_Page.instance.GameEscPage();
        }
    }

    void Continue()
    {
        if (isContinue)
        {
            AudioManager.instance.ChangeMusic(AudioManager.Music.Key);

            UnityAdsMain.instance.ShowRewardedVideo();
            // With the count at zero, isContinue is false the next time this page opens, and this
            // button then does nothing.
            DataBaseManager.instance.SetContinueTimes(0);
            GameStart.instance.GameRestart(DataBaseManager.instance.cupY);
            GameStart.instance.Play(true);
            Animation_GamePage_Revive.instance.Revive();
            UI_Page.instance.ReviveEscPage();
        }
    }

    void Nothanks()
    {
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        UI_Page.instance.CountingPage();
        UI_Page.instance.ReviveEscPage();
        UI_Page.instance.GameEscPage();
    }
}
