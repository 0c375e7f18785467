/*
 * Handles the four background skin buttons. On enable, it shows a hint on each locked skin 2 to 4
 * once the play-day count reaches 3, 5 or 7. A tap on a locked skin opens the matching tips page.
 * A tap on an unlocked skin other than the current one swaps the highlight on UI_Page_Skin's
 * background slots and saves the choice to PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Page_Skin_BackGround : MonoBehaviour
{
    public static UI_Page_Skin_BackGround instance;
    public Button _skin1;
    public Button _skin2;
    public Button _skin3;
    public Button _skin4;
    public List<Transform> _tips;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        _skin1.onClick.AddListener(Skin1);
        _skin2.onClick.AddListener(Skin2);
        _skin3.onClick.AddListener(Skin3);
        _skin4.onClick.AddListener(Skin4);
    }

    void Update()
    {
        
    }

    private void OnEnable()
    {
        // _tips[0] to _tips[2] belong to skins 2 to 4 (bits 2, 4 and 8). A hint shows only while
        // its skin is still locked and the day threshold is met.
        if ((DateCacheManager.instance._backgroundUnlock & 0x2) == 0 && DateCacheManager.instance._gameDays >= 3)
        {
            _tips[0].gameObject.SetActive(true);
        }
        else
        {
            _tips[0].gameObject.SetActive(false);
        }
        if ((DateCacheManager.instance._backgroundUnlock & 0x4) == 0 && DateCacheManager.instance._gameDays >= 5)
        {
            _tips[1].gameObject.SetActive(true);
        }
        else
        {
            _tips[1].gameObject.SetActive(false);
        }
        if ((DateCacheManager.instance._backgroundUnlock & 0x8) == 0 && DateCacheManager.instance._gameDays >= 7)
        {
            _tips[2].gameObject.SetActive(true);
        }
        else
        {
            _tips[2].gameObject.SetActive(false);
        }
    }

    public void Skin1()
    {
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        // Skin 1 has no lock check here, and UseSkin still ignores it unless bit 1 is set in the
        // unlock mask.
        UseSkin(0x1);
    }

    public void Skin2()
    {
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        if ((DateCacheManager.instance._backgroundUnlock & 0x2) <= 0)
        {
            UI_Page.instance.TipsPage(UI_Page_Tips.Tips.day3, UI_Page_Skin.SkinType.backGround);
        }
        // This is called even when the skin is locked, and in that case UseSkin's unlock test
        // makes it do nothing.
        UseSkin(0x2);
    }

    public void Skin3()
    {
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        if ((DateCacheManager.instance._backgroundUnlock & 0x4) <= 0)
        {
            UI_Page.instance.TipsPage(UI_Page_Tips.Tips.day5, UI_Page_Skin.SkinType.backGround);
        }
        UseSkin(0x4);
    }

    public void Skin4()
    {
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        if ((DateCacheManager.instance._backgroundUnlock & 0x8) <= 0)
        {
            UI_Page.instance.TipsPage(UI_Page_Tips.Tips.day7, UI_Page_Skin.SkinType.backGround);
        }
        UseSkin(0x8);
    }

    void UseSkin(int num)
    {
        // Skips locked skins and the skin already in use. For example, with mask 5 and current
        // skin 1, tapping skin 3 passes, since 5 & 4 = 4 and 1 differs from 4.
        if ((DateCacheManager.instance._backgroundUnlock & num) > 0 && DateCacheManager.instance._backgroundSkin != num)
        {
            UI_Page_Skin.instance._background[DateCacheManager.instance.GetSkinType(num)].sprite = UI_Page_Skin.instance._use;
            UI_Page_Skin.instance._background[DateCacheManager.instance.GetSkinType(num)].SetNativeSize();
            UI_Page_Skin.instance._backgroundOuter[DateCacheManager.instance.GetSkinType(num)].sprite = UI_Page_Skin.instance._select;
            // These two lines read the old slot from _backgroundSkin, so they must stay ahead of
            // the assignment below that overwrites it.
            UI_Page_Skin.instance._backgroundOuter[DateCacheManager.instance.GetSkinType(DateCacheManager.instance._backgroundSkin)].sprite = UI_Page_Skin.instance._nomal;
            UI_Page_Skin.instance._background[DateCacheManager.instance.GetSkinType(DateCacheManager.instance._backgroundSkin)].sprite = null;
            DateCacheManager.instance._backgroundSkin = num;
            PlayerPrefs.SetInt("BackgroundSkin", num);
        }
    }
}
