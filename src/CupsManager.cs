using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 玻璃管理
/// </summary>
public class CupsManager : MonoBehaviour
{
    #region 属性
    public static CupsManager instance;

    /// <summary>
    /// 玻璃预制体
    /// </summary>
    public List<Transform> cups;

    /// <summary>
    /// 玻璃类型
    /// </summary>
    public Transform cup;

    /// <summary>
    ///  当前玻璃游戏体
    /// </summary>
    public Transform cupGame;

    /// <summary>
    /// 是否创建
    /// </summary>
    public bool isCreate;

    /// <summary>
    /// 皮肤类型
    /// </summary>
    public int type;

    /// <summary>
    /// 当前杯子y记录
    /// </summary>
    public float oldY;
    #endregion

    #region 初始化
    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        isCreate = false;   // 开始关闭
        oldY = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if(cupGame != null && isCreate)
        {
            CreateEnd();
        }
    }
    #endregion

    #region 方法
    /// <summary>
    /// 菜单玻璃管
    /// </summary>
    /// <returns></returns>
    public Transform Cup()
    {
        if (cup != null)
        {
            return cup;
        }
        return null;
    }

    /// <summary>
    /// 游戏玻璃管
    /// </summary>
    /// <returns></returns>
    public Transform CupGame()
    {
        if(cupGame != null)
        {
            return cupGame;
        }
        return null;
    }

    /// <summary>
    /// 玻璃管生成
    /// </summary>
    /// <returns></returns>
    public Transform CupCreatePos()
    {
        if (cupGame != null)
        {
            Transform trans = cupGame.Find("createPos");  // 玻璃管生成位置
            return trans;
        }
        else if (cup != null)
        {
            Transform trans = cup.Find("createPos");  // 玻璃管生成位置
            return trans;
        }
        return null;

    }

    /// <summary>
    /// 杯子 初始化
    /// </summary>
    public bool CupInitialize(Transform gamebody)
    {
        type = DateCacheManager.instance.GetSkinType(DateCacheManager.instance._glassSkin);
        // The skin index must be within cups or this throws before the null check.
        cup = cups[type];

        if (cup == null)
        {
            return false;
        }

        // Spawns at oldY, then clears it, so a remembered height is used only for the next spawn.
        Transform trans = Instantiate(cup, new Vector3(0, oldY, 1f), cup.rotation);  // 生成游戏玻璃管 
        oldY = 0;
        trans.SetParent(gamebody);   // 继承游戏世界
        cupGame = trans;   // 赋值游戏玻璃管
        isCreate = true;   // 玻璃管生成完成
        return true;
    }

    /// <summary>
    /// 重写
    /// </summary>
    public void Restart()
    {
       if(cupGame !=  null)
        {
            Destroy(cupGame.gameObject);
        }
    }

    /// <summary>
    /// 启动器退出
    /// </summary>
    /// <param name="y">y值</param>
    public void Restart(float y)
    {
        // Saves the height only if a cup exists, so the next CupInitialize resumes from there.
        if (cupGame != null)
        {
            oldY = y;
            Destroy(cupGame.gameObject);
        }
    }


    /// <summary>
    /// isCreate stays true until the ball count reaches 0.
    /// </summary>
    public void CreateEnd()
    {
        if(BallsManager.instance.ballNum == 0)
        {
            isCreate = false;
        }
    }
    #endregion
}
