using UnityEngine;

/// <summary>
/// 砖块皮肤
/// </summary>
public class BrickSkin : MonoBehaviour
{
    #region 属性
    /// <summary>
    /// 皮肤组件
    /// </summary>
    public SpriteRenderer sprite;

    /// <summary>
    /// 皮肤类型
    /// </summary>
    public int type;
    #endregion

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
    /// 启动砖块皮肤
    /// </summary>
    private void OnEnable()
    {
        // Runs on every enable, so a reused block picks up the current skin setting.
        DrawSkin();
    }

    /// <summary>
    /// 绘制砖块皮肤
    /// </summary>
    private void DrawSkin()
    {
        sprite.sprite = BrickManager.instance.BrickSkin(type);

        Sprite spr = BrickManager.instance.LightSkin(type);  // 图片
        // Needs a first child with a SpriteRenderer that holds the overlay.
        SpriteRenderer com = transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>();  // 组件
        com.sprite = spr != null ? spr : null;
    }
    #endregion
}
