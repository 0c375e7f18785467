/*
 * Opens and closes UI panels by toggling their GameObjects, and other scripts reach it through the
 * static instance set in Awake. Some transitions have side effects as well. Entering the game and
 * leaving pause or revive show the banner ad. Pause, revive, results and leaving the game hide it.
 * Settings and pause freeze time by setting timeScale to 0, and their close methods set it back to
 * 1. The results panel records the finished game's statistics before it appears.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Page : MonoBehaviour
{
	/// <summary>
	/// Set in Awake; if several UI_Page objects exist, the last one to wake overwrites it.
	/// </summary>
	public static UI_Page instance;
	public Transform main;
	public Transform game;
	public Transform skin;
	public Transform tips;
	public Transform setting;
	public Transform pause;
	public Transform revive;
	public Transform counting;

	void Awake()
	{
		instance = this;
	}
	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void MainPage()
	{
		main.gameObject.SetActive(true);
	}


	public void MainEscPage()
	{
		Animation_MainPage_Ball.instance.CloseAnimation();
		main.gameObject.SetActive(false);
	}

	public void GamePage()
	{
		FB_Ads_Banner.instance.ShowFBBanner();
		CameraCollider.instance.StartUp();
		game.gameObject.SetActive(true);
		UI_Page_Game.instance.RewardInit();
	}

	public void GameEscPage()
	{
		FB_Ads_Banner.instance.HideFBBanner();
		CameraCollider.instance.Close();
		game.gameObject.SetActive(false);
	}

	public void SkinPage()
	{
		skin.gameObject.SetActive(true);
	}

	public void SkinEscPage()
	{
		skin.gameObject.SetActive(false);
	}

	public void TipsPage(UI_Page_Tips.Tips t, UI_Page_Skin.SkinType s)
	{
		tips.gameObject.SetActive(true);
		UI_Page_Tips.instance.Info(t, s);
	}

	public void TipsEscPage()
	{
		tips.gameObject.SetActive(false);
	}

	public void SettingPage()
	{
		setting.gameObject.SetActive(true);
		// With timeScale at 0, time-scaled updates and physics stop until SettingEscPage restores
		// 1; skipping that call leaves the game frozen.
		Time.timeScale = 0;
	}

	public void SettingEscPage()
	{
		setting.gameObject.SetActive(false);
		Time.timeScale = 1;
	}

	public void PausePage()
	{
		FB_Ads_Banner.instance.HideFBBanner();
		pause.gameObject.SetActive(true);
		Time.timeScale = 0;
	}

	public void PauseEscPage()
	{
		FB_Ads_Banner.instance.ShowFBBanner();
		pause.gameObject.SetActive(false);
		Time.timeScale = 1;
	}

	public void RevivePage()
	{
		FB_Ads_Banner.instance.HideFBBanner();
		revive.gameObject.SetActive(true);

	}

	public void ReviveEscPage()
	{
		FB_Ads_Banner.instance.ShowFBBanner();
		revive.gameObject.SetActive(false);
	}

	public void CountingPage()
	{
		FB_Ads_Banner.instance.HideFBBanner();
		// The game count, best record and score are stored before the counting panel is activated
		// below.
		DateCacheManager.instance.AddGameTimes();
		DateCacheManager.instance.UpdateBest();
		DateCacheManager.instance.AddBestScore(DataBaseManager.instance.GetScore());

		counting.gameObject.SetActive(true);
	}

	public void CountingEscPage()
	{
		counting.gameObject.SetActive(false);
	}
}
