using System;
using UnityEngine;

/// <summary>
/// 存档数据
/// </summary>
public class DateCacheManager : MonoBehaviour
{
    #region 属性
    public static DateCacheManager instance;

    /// <summary>
    /// One bit a skin slot, as the skin pages store them in the chosen and unlocked fields.
    /// </summary>
    public enum Skin
    {
        skin1 = 1,
        skin2 = 2,
        skin3 = 4,
        skin4 = 8
    }

    /// <summary>
    /// 当前皮肤（所选槽位的位）
    /// </summary>
    public int _glassSkin;
    public int _blockSkin;
    public int _backgroundSkin;
    public int _ballSkin;
    public int _effectsSkin;

    /// <summary>
    /// 已解锁槽位的位
    /// </summary>
    public int _glassUnlock;
    public int _blockUnlock;
    public int _backgroundUnlock;
    public int _ballUnlock;
    public int _effectsUnlock;

    /// <summary>
    /// 最深的杯子y，0 表示还没有
    /// </summary>
    public float _bestY;
    public int _bestScore;
    public int _gameTimes;
    public int _gameDays;
    #endregion

    #region 初始化
    private void Awake()
    {
        instance = this;
        _glassSkin = PlayerPrefs.GetInt("GlassSkin", 1);
        _blockSkin = PlayerPrefs.GetInt("BlockSkin", 1);
        _backgroundSkin = PlayerPrefs.GetInt("BackgroundSkin", 1);
        _ballSkin = PlayerPrefs.GetInt("BallSkin", 1);
        _effectsSkin = PlayerPrefs.GetInt("EffectsSkin", 1);
        _glassUnlock = PlayerPrefs.GetInt("GlassUnlock", 1);
        _blockUnlock = PlayerPrefs.GetInt("BlockUnlock", 1);
        _backgroundUnlock = PlayerPrefs.GetInt("BackgroundUnlock", 1);
        _ballUnlock = PlayerPrefs.GetInt("BallUnlock", 1);
        _effectsUnlock = PlayerPrefs.GetInt("EffectsUnlock", 1);
        _bestY = PlayerPrefs.GetFloat("BestY", 0);
        _bestScore = PlayerPrefs.GetInt("BestScore", 0);
        _gameTimes = PlayerPrefs.GetInt("GameTimes", 0);
        _gameDays = PlayerPrefs.GetInt("GameDays", 0);

        // A new day played is counted at the first start on a day other than the last one saved.
        string today = DateTime.Now.ToString("yyyy-MM-dd");
        if (PlayerPrefs.GetString("LastDay") != today)
        {
            _gameDays++;
            PlayerPrefs.SetInt("GameDays", _gameDays);
            PlayerPrefs.SetString("LastDay", today);
        }
    }
    #endregion

    #region 方法
    /// <summary>
    /// 槽位索引：1→0, 2→1, 4→2, 8→3
    /// </summary>
    public int GetSkinType(int skin)
    {
        return System.Numerics.BitOperations.Log2((uint)skin);
    }

    public void AddGlassUnlock(Skin skin)
    {
        Unlock(ref _glassUnlock, "GlassUnlock", skin);
    }

    public void AddBlockUnlock(Skin skin)
    {
        Unlock(ref _blockUnlock, "BlockUnlock", skin);
    }

    public void AddBackgroundUnlock(Skin skin)
    {
        Unlock(ref _backgroundUnlock, "BackgroundUnlock", skin);
    }

    public void AddBallUnlock(Skin skin)
    {
        Unlock(ref _ballUnlock, "BallUnlock", skin);
    }

    public void AddEffectsUnlock(Skin skin)
    {
        Unlock(ref _effectsUnlock, "EffectsUnlock", skin);
    }

    /// <summary>
    /// 打开一个槽位并保存
    /// </summary>
    private void Unlock(ref int unlock, string key, Skin skin)
    {
        unlock |= (int)skin;
        PlayerPrefs.SetInt(key, unlock);
    }

    /// <summary>
    /// 游戏次数+1
    /// </summary>
    public void AddGameTimes()
    {
        _gameTimes++;
        PlayerPrefs.SetInt("GameTimes", _gameTimes);
    }

    /// <summary>
    /// The cup sinks toward negative y, so a smaller cupY is a deeper best.
    /// </summary>
    public void UpdateBest()
    {
        if (DataBaseManager.instance.cupY < _bestY)
        {
            _bestY = DataBaseManager.instance.cupY;
            PlayerPrefs.SetFloat("BestY", _bestY);
        }
    }

    public void AddBestScore(int score)
    {
        if (score > _bestScore)
        {
            _bestScore = score;
            PlayerPrefs.SetInt("BestScore", _bestScore);
        }
    }

    /// <summary>
    /// 彩蛋：打开所有皮肤
    /// </summary>
    public void EasterEgg()
    {
        foreach (Skin skin in Enum.GetValues(typeof(Skin)))
        {
            AddGlassUnlock(skin);
            AddBlockUnlock(skin);
            AddBackgroundUnlock(skin);
            AddBallUnlock(skin);
            AddEffectsUnlock(skin);
        }
    }
    #endregion
}
