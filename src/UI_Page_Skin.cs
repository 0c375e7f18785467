/*
 * Refreshes the skin page each time it is enabled. For all five skin categories, it marks each of
 * four slots as locked or unlocked from a bit mask, then highlights the slot of the skin in use.
 * The category sub-pages use the public image lists and sprites here to update the same slots when
 * a skin is chosen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UI_Page_Skin : MonoBehaviour
{
    public static UI_Page_Skin instance;
    public Button _back;
    public Sprite _use;
    public Sprite _lock;
    public Sprite _select;
    public Sprite _nomal;
    public List<Image> _glass;
    public List<Image> _block;
    public List<Image> _background;
    public List<Image> _ball;
    public List<Image> _effects;
    public List<Image> _glassOuter;
    public List<Image> _blockOuter;
    public List<Image> _backgroundOuter;
    public List<Image> _ballOuter;
    public List<Image> _effectsOuter;

    #region SkinType类
    /// <summary>
    /// The category sub-pages pass this to UI_Page.TipsPage together with a tips kind.
    /// </summary>
    public enum SkinType
    {
        glass = 0,
        block = 1,
        backGround = 2,
        ball = 3,
        effects = 4
    }
    #endregion

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        _back.onClick.AddListener(Back);
    }

    void Update()
    {
        
    }

    private void OnEnable()
    {
        Info();
    }

    public void Back()
    {
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        UI_Page.instance.SkinEscPage();
        UI_Page.instance.MainPage();
    }

    void Info()
    {
        UseOrLock(_glass, _glassOuter, DateCacheManager.instance._glassUnlock, DateCacheManager.instance._glassSkin);
        UseOrLock(_block, _blockOuter, DateCacheManager.instance._blockUnlock, DateCacheManager.instance._blockSkin);
        UseOrLock(_background, _backgroundOuter, DateCacheManager.instance._backgroundUnlock, DateCacheManager.instance._backgroundSkin);
        UseOrLock(_ball, _ballOuter, DateCacheManager.instance._ballUnlock, DateCacheManager.instance._ballSkin);
        UseOrLock(_effects, _effectsOuter, DateCacheManager.instance._effectsUnlock, DateCacheManager.instance._effectsSkin);
    }

    void UseOrLock(List<Image> list, List<Image> outer, int unlock, int skin)
    {
        // Bits 1, 2, 4 and 8 map to slots 0 to 3. For example, an unlock mask of 5 leaves slots 0
        // and 2 with no sprite and puts the lock sprite on slots 1 and 3. Both lists need at least
        // four entries.
        list[0].sprite = (unlock & 1) > 0 ? null : _lock;
        list[1].sprite = (unlock & 2) > 0 ? null : _lock;
        list[2].sprite = (unlock & 4) > 0 ? null : _lock;
        list[3].sprite = (unlock & 8) > 0 ? null : _lock;
        // This runs after the lock pass, so the in-use sprite replaces the null or lock sprite on
        // the current slot.
        list[DateCacheManager.instance.GetSkinType(skin)].sprite = _use;
        outer[DateCacheManager.instance.GetSkinType(skin)].sprite = _select;
        list[0].SetNativeSize();
        list[1].SetNativeSize();
        list[2].SetNativeSize();
        list[3].SetNativeSize();
    }
}
