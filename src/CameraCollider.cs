using UnityEngine;

/// <summary>
/// 相机外框碰撞
/// </summary>
public class CameraCollider : MonoBehaviour
{
    #region 属性
    /// <summary>
    /// 引用类
    /// </summary>
    public static CameraCollider instance;

    /// <summary>
    /// 上边
    /// </summary>
    public Transform topCollider;

    /// <summary>
    /// 下边
    /// </summary>
    public Transform bottomCollider;

    /// <summary>
    /// 左边
    /// </summary>
    public Transform leftCollider;

    /// <summary>
    /// 右边
    /// </summary>
    public Transform rightCollider;
    #endregion

    #region 初始化
    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        Info();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    #endregion

    #region 方法
    /// <summary>
    /// 开启边框
    /// </summary>
    public void StartUp()
    {
        topCollider.gameObject.SetActive(true);
        bottomCollider.gameObject.SetActive(true);
        leftCollider.gameObject.SetActive(true);
        rightCollider.gameObject.SetActive(true);
    }

    /// <summary>
    /// 关闭边框
    /// </summary>
    public void Close()
    {
        topCollider.gameObject.SetActive(false);
        bottomCollider.gameObject.SetActive(false);
        leftCollider.gameObject.SetActive(false);
        rightCollider.gameObject.SetActive(false);
    }

    /// <summary>
    /// 边框信息
    /// </summary>
    private void Info()
    {
        // Side walls sit 0.1 inside the screen borders; only x is set, y stays at its scene value.
        leftCollider.position = new Vector3(DataBaseManager.instance.leftBorder + 0.1f, 0, 0);
        rightCollider.position = new Vector3(DataBaseManager.instance.rightBorder - 0.1f, 0, 0);
    }
    #endregion
}
