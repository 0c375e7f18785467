using UnityEngine;

/// <summary>
/// 杯子碰撞
/// </summary>
public class CupCollider : MonoBehaviour
{
    private float y; // 上一交互的位置
    #region 初始化
    // Start is called before the first frame update
    void Start()
    { 
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnEnable()
    {
        // Starts from 0 on each enable, so the first hit rings only once the cup is more than one
        // length from y = 0.
        y = 0;
    }
    #endregion

    #region 方法
    /// <summary>
    /// 碰撞触发
    /// </summary>
    /// <param name="collision"></param>
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "brick")  // 碰撞方块
        {
            // Limits the cup sound to at most one hit per length fallen, e.g. with length 4 hits
            // at y -1 and -3 are silent.
            if (Mathf.Abs(transform.position.y - y) > ScoreManager.instance.lenght) //判断上一次碰撞y和 当前y的距离
            {
                y = transform.position.y;   // 赋值当前点
                AudioManager.instance.ChangeMusic(AudioManager.Music.Cup);
            }
         
        }
    }
    #endregion

}
