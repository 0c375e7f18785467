using System;
using UnityEngine;

/// <summary>
/// 得分计算
/// </summary>
public class ScoreManager : MonoBehaviour
{
    #region 属性
    public static ScoreManager instance;

    #region 边线
    /// <summary>
    /// 游戏中左边线
    /// </summary>
    public Transform leftPos;

    /// <summary>
    /// 游戏中右边线
    /// </summary>
    public Transform rightPos;
    #endregion

    /// <summary>
    /// 每玻璃管长度
    /// </summary>
    public float lenght;

    /// <summary>
    /// 得分计算开关
    /// </summary>
    public bool isOn;

    #endregion

    #region 初始化
    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        // One length is the distance between the two side lines; the score counts how many of
        // these the cup has fallen.
        lenght = Mathf.Abs(rightPos.position.x - leftPos.position.x);  // 达到界面边缘
    }

    // Update is called once per frame
    void Update()
    {
        if(GameStart.instance.Playing())
        {
            Transform trans = CupsManager.instance.CupGame();
            if (trans != null)
            {
                // Convert.ToInt32 rounds to nearest with ties to even, e.g. with length 4 a depth
                // of 10 gives 2.5 and scores 2, while 14 gives 3.5 and scores 4.
                DataBaseManager.instance.SetScore(Convert.ToInt32((Math.Abs(trans.position.y)) / lenght));  // 长度取绝对值
            }
        }
        
    }
    #endregion
}
