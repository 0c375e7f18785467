using UnityEngine;

/// <summary>
/// 本局数据
/// </summary>
public class DataBaseManager : MonoBehaviour
{
    #region 属性
    public static DataBaseManager instance;

    /// <summary>
    /// 得分（下沉的玻璃管长度数）
    /// </summary>
    public int score;

    /// <summary>
    /// 生命（杯中的球数）
    /// </summary>
    public int life;

    /// <summary>
    /// 复活时杯子的y
    /// </summary>
    public float cupY;

    /// <summary>
    /// 剩余复活次数
    /// </summary>
    private int continueTimes;

    /// <summary>
    /// 视野边界（世界坐标）
    /// </summary>
    public float topBorder;
    public float downBorder;
    public float leftBorder;
    public float rightBorder;
    #endregion

    #region 初始化
    private void Awake()
    {
        instance = this;
        // Computed here already, since CameraCollider reads the borders in its Start.
        Border();
    }

    // Update is called once per frame
    void Update()
    {
        // The camera follows the cup, so the borders move with it.
        Border();
    }
    #endregion

    #region 方法
    private void Border()
    {
        Vector3 min = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0));
        Vector3 max = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
        leftBorder = min.x;
        downBorder = min.y;
        rightBorder = max.x;
        topBorder = max.y;
    }

    public void SetScore(int s)
    {
        score = s;
    }

    public int GetScore()
    {
        return score;
    }

    public void AddLife()
    {
        life++;
    }

    public void SubtractLife()
    {
        life--;
    }

    public int GetContinueTimes()
    {
        return continueTimes;
    }

    public void SetContinueTimes(int times)
    {
        continueTimes = times;
    }
    #endregion
}
