/*
 * Handles the four effects skin buttons. On enable, it switches on hints for effects skins 2 to 4
 * that are still locked once 20, 50 or 100 games have been played. Tapping a locked skin opens the
 * tips page for its threshold. Tapping an unlocked skin other than the current one updates the
 * effects slots on UI_Page_Skin and saves the choice to PlayerPrefs as "EffectsSkin".
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Page_Skin_Effects : MonoBehaviour
{
    public static UI_Page_Skin_Effects instance;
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
        // Each hint is set on or off every time the page is enabled, so a skin unlocked since the
        // last visit loses its hint.
        if ((DateCacheManager.instance._effectsUnlock & 0x2) == 0 && DateCacheManager.instance._gameTimes >= 20)
        {
            _tips[0].gameObject.SetActive(true);
        }
        else
        {
            _tips[0].gameObject.SetActive(false);
        }
        if ((DateCacheManager.instance._effectsUnlock & 0x4) == 0 && DateCacheManager.instance._gameTimes >= 50)
        {
            _tips[1].gameObject.SetActive(true);
        }
        else
        {
            _tips[1].gameObject.SetActive(false);
        }
        if ((DateCacheManager.instance._effectsUnlock & 0x8) == 0 && DateCacheManager.instance._gameTimes >= 100)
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
        // Skin 1 has no lock check and no tips page.
        UseSkin(0x1);
    }

    public void Skin2()
    {
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        if ((DateCacheManager.instance._effectsUnlock & 0x2) <= 0)
        {
            UI_Page.instance.TipsPage(UI_Page_Tips.Tips.game20, UI_Page_Skin.SkinType.effects);
        }
        // This is called regardless of the lock, and for a locked skin UseSkin returns without
        // touching any slot.
        UseSkin(0x2);
    }

    public void Skin3()
    {
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        if ((DateCacheManager.instance._effectsUnlock & 0x4) <= 0)
        {
            UI_Page.instance.TipsPage(UI_Page_Tips.Tips.game50, UI_Page_Skin.SkinType.effects);
        }
        UseSkin(0x4);
    }

    public void Skin4()
    {
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        if ((DateCacheManager.instance._effectsUnlock & 0x8) <= 0)
        {
            UI_Page.instance.TipsPage(UI_Page_Tips.Tips.game100, UI_Page_Skin.SkinType.effects);
        }
        UseSkin(0x8);
    }

    void UseSkin(int num)
    {
        // Applies only to an unlocked skin that differs from the current one. For example, with
        // mask 9 and current skin 8, tapping skin 1 passes because 9 & 1 = 1.
        if ((DateCacheManager.instance._effectsUnlock & num) > 0 && DateCacheManager.instance._effectsSkin != num)
        {
            // Depends on UI_Page_Skin.instance having been set in its Awake, since the slot lists
            // and sprites live there.
            UI_Page_Skin.instance._effects[DateCacheManager.instance.GetSkinType(num)].sprite = UI_Page_Skin.instance._use;
            UI_Page_Skin.instance._effects[DateCacheManager.instance.GetSkinType(num)].SetNativeSize();
            UI_Page_Skin.instance._effectsOuter[DateCacheManager.instance.GetSkinType(num)].sprite = UI_Page_Skin.instance._select;
            UI_Page_Skin.instance._effectsOuter[DateCacheManager.instance.GetSkinType(DateCacheManager.instance._effectsSkin)].sprite = UI_Page_Skin.instance._nomal;
            UI_Page_Skin.instance._effects[DateCacheManager.instance.GetSkinType(DateCacheManager.instance._effectsSkin)].sprite = null;
            // The field is updated after the slot changes, so the previous value is still
            // available above for clearing the old slot.
            DateCacheManager.instance._effectsSkin = num;
            PlayerPrefs.SetInt("EffectsSkin", num);
        }
    }
}
