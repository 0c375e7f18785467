using UnityEngine;

/// <summary>
/// 特殊方块销毁
/// </summary>
public class BrickDeath : MonoBehaviour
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
    /// 碰撞销毁
    /// </summary>
    /// <param name="collision"></param>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Collisions before the game starts destroy nothing.
        if (GameStart.instance.isStart)
        {
            if (collision.gameObject.tag == "brick")
            {
                // Two children means this is the last block, so the whole model is removed through
                // ModelManager rather than leaving an empty parent.
                if (collision.gameObject.transform.parent.childCount == 2)  // 就剩最后一个方块
                {
                    ModelManager.instance.DestroyModel(collision.gameObject.transform.parent);  // 删除模型
                }
                else  // 只能删除方块
                {
                    Destroy(collision.gameObject); // 删除本身
                }
            }else if(collision.gameObject.tag == "special")
            {
                Destroy(collision.gameObject); // 删除本身
            }
        }    
    }
    #endregion
}
