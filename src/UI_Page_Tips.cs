/*
 * Unlock-tips dialog. Info picks a tip sprite by the Tips value, stores the skin category and tier
 * in _skinType and _skinTips, shows _skinDone, and then lets CanLock hide it again if the day or
 * game-count requirement is not met. Done reads the stored pair to unlock the matching skin in
 * that category. It then hides that category panel's tip marker, clears the slot's sprite in
 * UI_Page_Skin's array and closes the dialog. Close only closes. day3 and game20 unlock skin2,
 * day5 and game50 unlock skin3, and day7 and game100 unlock skin4.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Page_Tips : MonoBehaviour
{

	/// <summary>
	/// Declaration order matters: Info casts the value to int to index _tipsList, so day3=0 through
	/// game100=5 must match the sprite list order, and reordering members would show the wrong
	/// sprites.
	/// </summary>
	public enum Tips
	{
		day3,
		day5,
		day7,
		game20,
		game50,
		game100
	}

	public static UI_Page_Tips instance;

	public Button _close;
	public Button _done;
	public Image _tips;
	public Transform _skinDone;
	public List<Sprite> _tipsList;

	/// <summary>
	/// Written by Info and read by Done; Done acts on whatever pair was stored last.
	/// </summary>
	public UI_Page_Skin.SkinType _skinType;
	public Tips _skinTips;

	// Use this for initialization
	void Awake()
	{
		instance = this;
	}
	void Start()
	{
		_close.onClick.AddListener(Close);
		_done.onClick.AddListener(Done);
	}

	// Update is called once per frame
	void Update()
	{

	}

	private void Close()
	{
		AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
		UI_Page.instance.TipsEscPage();
	}

	private void Done()
	{
		AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
		
		// Each tier unlocks the slot at index 1 to 3 of the category's image array, and the tip
		// marker index is one less; for example, day5 unlocks skin3, hides _tips[1] and clears
		// index 2.
		switch (_skinType)
		{
			case UI_Page_Skin.SkinType.glass:
				if (_skinTips == Tips.day3 || _skinTips == Tips.game20)
				{
					DateCacheManager.instance.AddGlassUnlock(DateCacheManager.Skin.skin2);
					UI_Page_Skin_Glass.instance._tips[0].gameObject.SetActive(false);
					UI_Page_Skin.instance._glass[1].sprite = null;
				}
				else if (_skinTips == Tips.day5 || _skinTips == Tips.game50)
				{
					DateCacheManager.instance.AddGlassUnlock(DateCacheManager.Skin.skin3);
					UI_Page_Skin_Glass.instance._tips[1].gameObject.SetActive(false);
					UI_Page_Skin.instance._glass[2].sprite = null;
				}
				else if (_skinTips == Tips.day7 || _skinTips == Tips.game100)
				{
					DateCacheManager.instance.AddGlassUnlock(DateCacheManager.Skin.skin4);
					UI_Page_Skin_Glass.instance._tips[2].gameObject.SetActive(false);
					UI_Page_Skin.instance._glass[3].sprite = null;
				}
				break;
			case UI_Page_Skin.SkinType.block:
				if (_skinTips == Tips.day3 || _skinTips == Tips.game20)
				{
					DateCacheManager.instance.AddBlockUnlock(DateCacheManager.Skin.skin2);
					UI_Page_Skin_Block.instance._tips[0].gameObject.SetActive(false);
					UI_Page_Skin.instance._block[1].sprite = null;
				}
				else if (_skinTips == Tips.day5 || _skinTips == Tips.game50)
				{
					DateCacheManager.instance.AddBlockUnlock(DateCacheManager.Skin.skin3);
					UI_Page_Skin_Block.instance._tips[1].gameObject.SetActive(false);
					UI_Page_Skin.instance._block[2].sprite = null;
				}
				else if (_skinTips == Tips.day7 || _skinTips == Tips.game100)
				{
					DateCacheManager.instance.AddBlockUnlock(DateCacheManager.Skin.skin4);
					UI_Page_Skin_Block.instance._tips[2].gameObject.SetActive(false);
					UI_Page_Skin.instance._block[3].sprite = null;
				}
				break;
			case UI_Page_Skin.SkinType.backGround:
				if (_skinTips == Tips.day3 || _skinTips == Tips.game20)
				{
					DateCacheManager.instance.AddBackgroundUnlock(DateCacheManager.Skin.skin2);
					UI_Page_Skin_BackGround.instance._tips[0].gameObject.SetActive(false);
					UI_Page_Skin.instance._background[1].sprite = null;
				}
				else if (_skinTips == Tips.day5 || _skinTips == Tips.game50)
				{
					DateCacheManager.instance.AddBackgroundUnlock(DateCacheManager.Skin.skin3);
					UI_Page_Skin_BackGround.instance._tips[1].gameObject.SetActive(false);
					UI_Page_Skin.instance._background[2].sprite = null;
				}
				else if (_skinTips == Tips.day7 || _skinTips == Tips.game100)
				{
					DateCacheManager.instance.AddBackgroundUnlock(DateCacheManager.Skin.skin4);
					UI_Page_Skin_BackGround.instance._tips[2].gameObject.SetActive(false);
					UI_Page_Skin.instance._background[3].sprite = null;
				}
				break;
			case UI_Page_Skin.SkinType.ball:
				if (_skinTips == Tips.day3 || _skinTips == Tips.game20)
				{
					DateCacheManager.instance.AddBallUnlock(DateCacheManager.Skin.skin2);
					UI_Page_Skin_Ball.instance._tips[0].gameObject.SetActive(false);
					UI_Page_Skin.instance._ball[1].sprite = null;
				}
				else if (_skinTips == Tips.day5 || _skinTips == Tips.game50)
				{
					DateCacheManager.instance.AddBallUnlock(DateCacheManager.Skin.skin3);
					UI_Page_Skin_Ball.instance._tips[1].gameObject.SetActive(false);
					UI_Page_Skin.instance._ball[2].sprite = null;
				}
				else if (_skinTips == Tips.day7 || _skinTips == Tips.game100)
				{
					DateCacheManager.instance.AddBallUnlock(DateCacheManager.Skin.skin4);
					UI_Page_Skin_Ball.instance._tips[2].gameObject.SetActive(false);
					UI_Page_Skin.instance._ball[3].sprite = null;
				}
				break;
			case UI_Page_Skin.SkinType.effects:
				if (_skinTips == Tips.day3 || _skinTips == Tips.game20)
				{
					DateCacheManager.instance.AddEffectsUnlock(DateCacheManager.Skin.skin2);
					UI_Page_Skin_Effects.instance._tips[0].gameObject.SetActive(false);
					UI_Page_Skin.instance._effects[1].sprite = null;
				}
				else if (_skinTips == Tips.day5 || _skinTips == Tips.game50)
				{
					DateCacheManager.instance.AddEffectsUnlock(DateCacheManager.Skin.skin3);
					UI_Page_Skin_Effects.instance._tips[1].gameObject.SetActive(false);
					UI_Page_Skin.instance._effects[2].sprite = null;
				}
				else if (_skinTips == Tips.day7 || _skinTips == Tips.game100)
				{
					DateCacheManager.instance.AddEffectsUnlock(DateCacheManager.Skin.skin4);
					UI_Page_Skin_Effects.instance._tips[2].gameObject.SetActive(false);
					UI_Page_Skin.instance._effects[3].sprite = null;
				}
				break;
			// An unrecognized category unlocks nothing, but the dialog still closes below.
			default:
				break;
		}
		UI_Page.instance.TipsEscPage();
	}

	public void Info(Tips tips, UI_Page_Skin.SkinType skinType)
	{
		// With an empty sprite list the call does nothing, so the sprite, _skinDone and the stored
		// category and tier all keep their previous state.
		if (_tipsList.Count > 0)
		{
			// The list must hold more entries than the tier's ordinal; game100 needs at least six
			// sprites to reach index 5.
			_tips.sprite = _tipsList[(int)tips];
			_tips.SetNativeSize();
			_skinType = skinType;
			_skinTips = tips;
			// _skinDone is shown first, and CanLock can then only hide it, so this order is
			// required.
			_skinDone.gameObject.SetActive(true);
			CanLock();
		}
	}

	/// <summary>
	/// This method only ever hides _skinDone, so it relies on Info having activated it first.
	/// </summary>
	public void CanLock()
	{
		// Day tiers compare _gameDays with 3, 5 and 7, and game tiers compare _gameTimes with 20,
		// 50 and 100; for example, game50 with _gameTimes=49 hides _skinDone, while at 50 it stays
		// shown.
		switch (_skinTips)
		{
			case Tips.day3:
				if (DateCacheManager.instance._gameDays < 3)
				{
					_skinDone.gameObject.SetActive(false);
				}
				break;
			case Tips.day5:
				if (DateCacheManager.instance._gameDays < 5)
				{
					_skinDone.gameObject.SetActive(false);
				}
				break;
			case Tips.day7:
				if (DateCacheManager.instance._gameDays < 7)
				{
					_skinDone.gameObject.SetActive(false);
				}
				break;
			case Tips.game20:
				if (DateCacheManager.instance._gameTimes < 20)
				{
					_skinDone.gameObject.SetActive(false);
				}
				break;
			case Tips.game50:
				if (DateCacheManager.instance._gameTimes < 50)
				{
					_skinDone.gameObject.SetActive(false);
				}
				break;
			case Tips.game100:
				if (DateCacheManager.instance._gameTimes < 100)
				{
					_skinDone.gameObject.SetActive(false);
				}
				break;
			default:
				break;
		}
	}
}
