using UnityEngine;

/// <summary>
/// 生命增加/减少
/// </summary>
public class ChangeLife : MonoBehaviour
{
    #region 初始化
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    #endregion

    #region 方法 
    /// <summary>
    /// 碰撞增加
    /// </summary>
    /// <param name="collision"></param>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Entering adds a life and leaving removes one, so a ball that passes through leaves the
        // count as it was.
        if(collision.gameObject.tag == "ball")  // 碰到球
        {
            DataBaseManager.instance.AddLife(); // 生命增加
        }
    }

    /// <summary>
    /// 退出减少
    /// </summary>
    /// <param name="collision"></param>
    private void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "ball")   // 碰到球
        {
            DataBaseManager.instance.SubtractLife(); // 生命减少
        }
    }
    #endregion
}
