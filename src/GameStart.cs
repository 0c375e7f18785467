using UnityEngine;

/// <summary>
/// 游戏开始/重来/结束
/// </summary>
public class GameStart : MonoBehaviour
{
    #region 属性
    public static GameStart instance;

    /// <summary>
    /// 本局进行中
    /// </summary>
    public bool isStart;

    /// <summary>
    /// 游戏世界（杯子的父物体）
    /// </summary>
    public Transform gameWorld;
    #endregion

    #region 初始化
    private void Awake()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        // The run ends once the cup holds all its balls and none of them is left in it.
        if (Playing() && DataBaseManager.instance.life <= 0)
        {
            Play(false);
            UI_Page.instance.RevivePage();
        }
    }
    #endregion

    #region 方法
    /// <summary>
    /// 进行中且杯子已装满球
    /// </summary>
    public bool Playing()
    {
        return isStart && !CupsManager.instance.isCreate;
    }

    /// <summary>
    /// 新的一局
    /// </summary>
    public void GameBegin()
    {
        CupsManager.instance.Restart();
        BallsManager.instance.Restart(false);
        BossManager.instance.Restart();
        CameraMove.instance.Restart();
        ModelManager.instance.Restart();
        DataBaseManager.instance.SetScore(0);
        DataBaseManager.instance.life = 0;
        DataBaseManager.instance.SetContinueTimes(1);
        BackGroundManager.instance.BGInitialize();
        BestManager.instance.BestInit(true);
        Play(true);
    }

    /// <summary>
    /// 复活：杯子回到y
    /// </summary>
    public void GameRestart(float y)
    {
        CupsManager.instance.Restart(y);
        BallsManager.instance.Restart(true);
        DataBaseManager.instance.life = 0;
    }

    public void Play(bool b)
    {
        isStart = b;
        if (b)
        {
            CupsManager.instance.CupInitialize(gameWorld);
            BallsManager.instance.BallInitialize(10, CupsManager.instance.CupCreatePos());
        }
    }
    #endregion
}
