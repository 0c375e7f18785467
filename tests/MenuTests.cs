/*
 * Drives the menus through Program.Run commands on a scene built fresh for each test, then checks
 * the manager singletons and which pages are active. Calling Scene.Build again mid-test acts as a
 * restart, so any value asserted after it must have been saved to the temporary PlayerPrefs file
 * that Game sets up. Build seeds saved keys before the first build, so a test can start with skins
 * or counters already earned.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Around the runs: results, pause, settings, skins and saved data.
/// </summary>
public class MenuTests : Game
{
    /// <summary>
    /// Shows each glass slot as its sprite name, or "open" when it has no sprite, joined by commas.
    /// For example, sprites use, lock, null, lock give "use,lock,open,lock".
    /// </summary>
    static string Marks(UI_Page_Skin skin) => string.Join(",", skin._glass.Select(i => i.sprite == null ? "open" : i.sprite.name));

    [Fact]
    public void ResultsAreSavedAcrossARestart()
    {
        Build();
        Begin();
        // The first run ends 12 units down and the second only 4. After the rebuild the game count
        // is 2, while the best depth and score still hold the first run's -12 and 3, so a
        // shallower run must not overwrite them.
        Sink(-12);
        Run("move Ball(Clone) 0 -20");
        Run("click NoThanks");
        Assert.Equal(1, DateCacheManager.instance._gameTimes);
        Run("click Home");
        Assert.True(Shown(UI_Page.instance.main));
        Begin();
        Sink(-4);
        Run("move Ball(Clone) 0 -20");
        Run("click NoThanks");
        Scene.Build();
        Assert.Equal((2, -12f, 3), (DateCacheManager.instance._gameTimes, DateCacheManager.instance._bestY, DateCacheManager.instance._bestScore));
    }

    [Fact]
    public void PauseStopsTimeAndHidesTheBanner()
    {
        Build();
        Begin();
        Run("click Pause");
        Assert.Equal((0f, false), (Time.timeScale, FB_Ads_Banner.instance.shown));
        // While paused, pushing every ball out costs no lives, and moving the balls back before
        // Resume leaves life at its starting 10.
        Run("move Ball(Clone) 0 -20");
        Assert.Equal(10, DataBaseManager.instance.life);
        Run("move Ball(Clone) 0 20");
        Run("click Resume");
        Assert.Equal((1f, true), (Time.timeScale, FB_Ads_Banner.instance.shown));
        Assert.Equal(10, DataBaseManager.instance.life);
    }

    [Fact]
    public void SettingsSwitchSoundsAndMusic()
    {
        Build();
        Run("click Settings");
        Assert.Equal(0, Time.timeScale);
        Run("click Sounds");
        Run("click Extension");
        Run("click Sounds");
        Assert.Equal(1, Plays("KeySound"));
        Run("click Music");
        Assert.Equal(2, Plays("KeySound"));
        Assert.False(AudioManager.instance._gameSource.isPlaying);
        Run("click Music");
        Assert.True(AudioManager.instance._gameSource.isPlaying);
        Run("click Facebook");
        Assert.Equal(1, FB_Manager.instance.follows);
        Run("click Back");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Shown(UI_Page.instance.main));
    }

    [Fact]
    public void TenMusicOffsInARowOpenEverySkin()
    {
        Build();
        Run("click Settings");
        // Seventeen Music toggles, then Extension, then two more toggles. _ballUnlock still reads
        // 1 after that and after the next seventeen toggles; all five categories read 15 only
        // after the final two toggles and the rebuild, so the values come back from saved data.
        for (int i = 0; i < 17; i++)
        {
            Run("click Music");
        }
        Run("click Extension");
        Run("click Music");
        Run("click Music");
        Assert.Equal(1, DateCacheManager.instance._ballUnlock);
        for (int i = 0; i < 17; i++)
        {
            Run("click Music");
        }
        Assert.Equal(1, DateCacheManager.instance._ballUnlock);
        Run("click Music");
        Run("click Music");
        Scene.Build();
        DateCacheManager d = DateCacheManager.instance;
        Assert.Equal(new[] { 15, 15, 15, 15, 15 }, new[] { d._glassUnlock, d._blockUnlock, d._backgroundUnlock, d._ballUnlock, d._effectsUnlock });
    }

    [Fact]
    public void SkinPageShowsLockedOpenAndUsedSlots()
    {
        // The seeded GlassUnlock value is what the skin page reads: the first slot shows use, and
        // the third has no sprite, so it counts as open.
        Build(("GlassUnlock", 5));
        Run("click Skin");
        UI_Page_Skin skin = UI_Page_Skin.instance;
        Assert.Equal("use,lock,open,lock", Marks(skin));
        Assert.Equal("lock", skin._effects[3].sprite.name);
        Run("click Back");
        Assert.True(Shown(UI_Page.instance.main));
        Assert.False(Shown(UI_Page.instance.skin));
    }

    [Fact]
    public void ChoosingAnOpenSkinIsSavedAndUsed()
    {
        Build(("GlassUnlock", 3));
        Run("click Skin");
        // Glass2 takes the use mark and the select frame from slot one. The rebuild and new run
        // spawn Cup2, which shows the choice was saved.
        Run("click Glass2");
        Assert.Equal("open,use,lock,lock", Marks(UI_Page_Skin.instance));
        Assert.Equal("select", UI_Page_Skin.instance._glassOuter[1].sprite.name);
        Assert.Equal("normal", UI_Page_Skin.instance._glassOuter[0].sprite.name);
        Scene.Build();
        Begin();
        Assert.Equal("Cup2(Clone)", Cup.name);
    }

    [Fact]
    public void ALockedSkinShowsItsGoal()
    {
        Build(("GameTimes", 20), ("GameDays", 2));
        Run("click Skin");
        Assert.True(UI_Page_Skin_Glass.instance._tips[0].gameObject.activeSelf);
        Assert.False(UI_Page_Skin_Glass.instance._tips[1].gameObject.activeSelf);
        Assert.True(UI_Page_Skin_Block.instance._tips[0].gameObject.activeSelf);
        // Glass3 is still locked, so its tips page shows the day5 goal with no done button, and
        // the marks stay as before.
        Run("click Glass3");
        Assert.Equal("day5", UI_Page_Tips.instance._tips.sprite.name);
        Assert.False(UI_Page_Tips.instance._skinDone.gameObject.activeSelf);
        Assert.Equal("use,lock,lock,lock", Marks(UI_Page_Skin.instance));
        Run("click Close");
        Assert.False(Shown(UI_Page.instance.tips));
        Run("click Block2");
        // Block2's goal counts as met here, so Done opens it: _blockUnlock becomes 3, its tip
        // hides and its slot loses its sprite.
        Run("click Done");
        Assert.Equal(3, DateCacheManager.instance._blockUnlock);
        Assert.False(UI_Page_Skin_Block.instance._tips[0].gameObject.activeSelf);
        Assert.Null(UI_Page_Skin.instance._block[1].sprite);
        Run("click BallSkin3");
        Assert.False(UI_Page_Tips.instance._skinDone.gameObject.activeSelf);
    }

    [Fact]
    public void DaysCountOnceADay()
    {
        Build();
        Assert.Equal(1, DateCacheManager.instance._gameDays);
        // Rebuilding on the same day keeps the count at 1. Moving LastDay back one day, written as
        // yyyy-MM-dd, makes the next build count day 2.
        Scene.Build();
        Assert.Equal(1, DateCacheManager.instance._gameDays);
        PlayerPrefs.SetString("LastDay", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
        Scene.Build();
        Assert.Equal(2, DateCacheManager.instance._gameDays);
    }

    [Fact]
    public void DraggingScrollsTheSkinPage()
    {
        Build();
        Run("click Skin");
        RectTransform content = (RectTransform)ui().skin.Find("Content");
        // Dragging 600 screen pixels upward sets the content's y to 80, and the same drag back
        // down returns it to 0.
        Run("drag 360 300 360 900");
        Assert.Equal(80, content.anchoredPosition.y);
        Run("drag 360 900 360 300");
        Assert.Equal(0, content.anchoredPosition.y);
    }

    static UI_Page ui() => UI_Page.instance;

    [Fact]
    public void LeavingTheMainPageStopsItsBall()
    {
        Build();
        // Five frames let the main-page ball animate; Play must then stop it and hide the main
        // page.
        Frames(5);
        Assert.True(Animation_MainPage_Ball.instance.isOn);
        Run("click Play");
        Assert.False(Animation_MainPage_Ball.instance.isOn);
        Assert.False(Shown(UI_Page.instance.main));
    }
}
