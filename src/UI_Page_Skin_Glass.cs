/*
 * Glass skin picker. Four buttons select skins that are stored as the flag values 1, 2, 4 and 8 in
 * DateCacheManager's _glassUnlock mask and in _glassSkin. Clicking a locked skin opens the tips
 * page for its unlock condition, but the selection itself only takes effect once the flag is set.
 * Each time the panel is enabled, it refreshes three tip markers from the unlock mask and the
 * number of game days.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Page_Skin_Glass : MonoBehaviour
{

	public static UI_Page_Skin_Glass instance;

	public Button _skin1;
	public Button _skin2;
	public Button _skin3;
	public Button _skin4;
	public List<Transform> _tips;

	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start()
	{
		_skin1.onClick.AddListener(Skin1);
		_skin2.onClick.AddListener(Skin2);
		_skin3.onClick.AddListener(Skin3);
		_skin4.onClick.AddListener(Skin4);
	}

	// Update is called once per frame
	void Update()
	{
	}

	void OnEnable()
	{
		// The marker shows when skin bit 2 is still locked and at least 3 game days have passed;
		// for example, _glassUnlock=1 and _gameDays=4 give 1&2=0 and 4>=3, so it appears.
		// _tips[0..2] belong to bits 2, 4 and 8.
		if ((DateCacheManager.instance._glassUnlock & 2) == 0 && DateCacheManager.instance._gameDays >= 3)
		{
			_tips[0].gameObject.SetActive(true);
		}
		else
		{
			_tips[0].gameObject.SetActive(false);
		}
		if ((DateCacheManager.instance._glassUnlock & 4) == 0 && DateCacheManager.instance._gameDays >= 5)
		{
			_tips[1].gameObject.SetActive(true);
		}
		else
		{
			_tips[1].gameObject.SetActive(false);
		}
		if ((DateCacheManager.instance._glassUnlock & 8) == 0 && DateCacheManager.instance._gameDays >= 7)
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
		UseSkin(1);
	}

	public void Skin2()
	{
		AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
		// A locked skin opens the tips page, and UseSkin still runs afterwards but changes nothing
		// because its flag test fails.
		if ((DateCacheManager.instance._glassUnlock & 2) <= 0)
		{
			UI_Page.instance.TipsPage(UI_Page_Tips.Tips.day3, UI_Page_Skin.SkinType.glass);

		}
		UseSkin(2);
	}

	public void Skin3()
	{
		AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
		if ((DateCacheManager.instance._glassUnlock & 4) <= 0)
		{
			UI_Page.instance.TipsPage(UI_Page_Tips.Tips.day5, UI_Page_Skin.SkinType.glass);

		}
		// The argument is the flag value, not the button number, so the third skin passes 4.
		UseSkin(4);
	}

	public void Skin4()
	{
		AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
		if ((DateCacheManager.instance._glassUnlock & 8) <= 0)
		{
			UI_Page.instance.TipsPage(UI_Page_Tips.Tips.day7, UI_Page_Skin.SkinType.glass);

		}
		UseSkin(8);
	}

	private void UseSkin(int num)
	{
		// Locked skins and a re-click on the current skin are both ignored.
		if ((DateCacheManager.instance._glassUnlock & num) > 0)
		{
			if (DateCacheManager.instance._glassSkin != num)
			{
				// GetSkinType turns a flag into the index used for the image arrays; the new skin
				// gets the use and select sprites.
				UI_Page_Skin.instance._glass[DateCacheManager.instance.GetSkinType(num)].sprite = UI_Page_Skin.instance._use;
				UI_Page_Skin.instance._glass[DateCacheManager.instance.GetSkinType(num)].SetNativeSize();
				UI_Page_Skin.instance._glassOuter[DateCacheManager.instance.GetSkinType(num)].sprite = UI_Page_Skin.instance._select;
				// These two lines must read _glassSkin before it is overwritten below, or the
				// previous skin's visuals would never be reset.
				UI_Page_Skin.instance._glassOuter[DateCacheManager.instance.GetSkinType(DateCacheManager.instance._glassSkin)].sprite = UI_Page_Skin.instance._nomal;
				UI_Page_Skin.instance._glass[DateCacheManager.instance.GetSkinType(DateCacheManager.instance._glassSkin)].sprite = null;
				DateCacheManager.instance._glassSkin = num;
				// Stores the choice in PlayerPrefs under "GlassSkin" so it persists between
				// sessions.
				PlayerPrefs.SetInt("GlassSkin", num);
			}
		}
	}
}
