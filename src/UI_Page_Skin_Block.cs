/*
 * Handles the four block skin buttons, following the same flow as the other skin categories. Skins
 * 2 to 4 unlock by game count, and on enable a hint appears on each one still locked after 20, 50
 * or 100 games. A tap on a locked skin opens a tips page. A tap on an unlocked, non-current skin
 * updates UI_Page_Skin's block slots and stores the choice in PlayerPrefs as "BlockSkin".
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Page_Skin_Block : MonoBehaviour
{
    public static UI_Page_Skin_Block instance;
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
        // Tests the unlock bit first and the game count second. If either test fails the hint is
        // hidden, so an unlocked skin never shows one.
        if ((DateCacheManager.instance._blockUnlock & 0x2) == 0 && DateCacheManager.instance._gameTimes >= 20)
        {
            _tips[0].gameObject.SetActive(true);
        }
        else
        {
            _tips[0].gameObject.SetActive(false);
        }
        if ((DateCacheManager.instance._blockUnlock & 0x4) == 0 && DateCacheManager.instance._gameTimes >= 50)
        {
            _tips[1].gameObject.SetActive(true);
        }
        else
        {
            _tips[1].gameObject.SetActive(false);
        }
        if ((DateCacheManager.instance._blockUnlock & 0x8) == 0 && DateCacheManager.instance._gameTimes >= 100)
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
        // Skin 1 skips the tips page, and whether it applies still depends on bit 1 in UseSkin.
        UseSkin(0x1);
    }
    public void Skin2()
    {
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        if ((DateCacheManager.instance._blockUnlock & 0x2) <= 0)
        {
            UI_Page.instance.TipsPage(UI_Page_Tips.Tips.game20, UI_Page_Skin.SkinType.block);
        }
        // UseSkin runs after a tips page too, but its unlock test stops it for a locked skin.
        UseSkin(0x2);
    }

    public void Skin3()
    {
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        if ((DateCacheManager.instance._blockUnlock & 0x4) <= 0)
        {
            UI_Page.instance.TipsPage(UI_Page_Tips.Tips.game50, UI_Page_Skin.SkinType.block);
        }
        UseSkin(0x4);
    }

    public void Skin4()
    {
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        if ((DateCacheManager.instance._blockUnlock & 0x8) <= 0)
        {
            UI_Page.instance.TipsPage(UI_Page_Tips.Tips.game100, UI_Page_Skin.SkinType.block);
        }
        UseSkin(0x8);
    }

    void UseSkin(int num)
    {
        // Example: mask 3 with skin 2 current. Tapping skin 1 gives 3 & 1 = 1, and 2 differs from
        // 1, so skin 1 becomes current. Tapping skin 2 again changes nothing.
        if ((DateCacheManager.instance._blockUnlock & num) > 0 && DateCacheManager.instance._blockSkin != num)
        {
            UI_Page_Skin.instance._block[DateCacheManager.instance.GetSkinType(num)].sprite = UI_Page_Skin.instance._use;
            UI_Page_Skin.instance._block[DateCacheManager.instance.GetSkinType(num)].SetNativeSize();
            UI_Page_Skin.instance._blockOuter[DateCacheManager.instance.GetSkinType(num)].sprite = UI_Page_Skin.instance._select;
            // The previous block skin's slots are reset here, before _blockSkin is overwritten. If
            // the assignment moved above these lines, the new slot would be reset instead.
            UI_Page_Skin.instance._blockOuter[DateCacheManager.instance.GetSkinType(DateCacheManager.instance._blockSkin)].sprite = UI_Page_Skin.instance._nomal;
            UI_Page_Skin.instance._block[DateCacheManager.instance.GetSkinType(DateCacheManager.instance._blockSkin)].sprite = null;
            DateCacheManager.instance._blockSkin = num;
            PlayerPrefs.SetInt("BlockSkin", num);
        }
    }
}
