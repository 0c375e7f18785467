using UnityEngine;

/// <summary>
/// 最高记录
/// </summary>
public class BestManager : MonoBehaviour
{

    /// <summary>
    /// Set in Awake, so other scripts may read it from their own Start or later, but not from
    /// Awake, where execution order is not fixed.
    /// </summary>
    public static BestManager instance;

    #region 属性
    /// <summary>
    /// 最高记录子物体
    /// </summary>
    public Transform best;

    /// <summary>
    /// 子物体文本组件
    /// </summary>
    public TextMesh text;

    /// <summary>
    /// 开关
    /// </summary>
    public bool isOn;
    #endregion

    #region 初始化
    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    private void Start()
    {
        isOn = false;
    }

    private void FixedUpdate()
    {
        // BestInit switches this on, and it switches itself off after one crossing, so the ribbon
        // and sound fire once per run.
        if (!isOn) return;  // 有信号才开始判断 
      

        Transform trans = CupsManager.instance.CupGame();  // 杯子
        if (trans != null && best.gameObject.activeSelf)
        {
            // The cup falls toward negative y, so a smaller y means it has gone deeper than the
            // stored best.
            if (trans.position.y < best.position.y)  // y的值小于最高y  射线开始发射
            {
                CreateRibbon.instance.IsShoot = true;  // 开始发射
                BestAudio();                           // 最高音乐
                isOn = false;
            } 
          
        }
        
    }
    #endregion

    #region 方法
    /// <summary>
    /// 最高记录初始化
    /// </summary>
    /// <param name="b">信号</param>
    public void BestInit(bool b)
    {
       // Only a negative stored y counts as a real best; otherwise the marker is left as it was
       // and only the flag changes.
       if (DateCacheManager.instance._bestY < 0)
        {
            best.gameObject.SetActive(true);
            best.position = new Vector3(0f, DateCacheManager.instance._bestY, 0f);  // 赋y值
            text.text = DateCacheManager.instance._bestScore + "M";  // 赋分数值
        }
        isOn = b;  // 开启判断
    }

    /// <summary>
    /// 最高记录音乐
    /// </summary>
    public void BestAudio()
    {
        AudioManager.instance.BestMusic();
    }
    #endregion
}
