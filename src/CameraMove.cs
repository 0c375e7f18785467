using UnityEngine;

/// <summary>
/// 相机移动控制
/// </summary>
public class CameraMove : MonoBehaviour
{
    #region 属性
    public static CameraMove instance;

    /// <summary>
    /// 背景
    /// </summary>
    public Transform background;
    #endregion

    #region 初始化
    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Move();
    }
    #endregion

    #region 方法
    /// <summary>
    /// 游戏中相机移动
    /// </summary>
    public void Move()
    {
        // Camera and background follow only the cup's y; with no cup both return to the origin. z
        // stays -10 and 10 so the camera looks at the play plane and the background sits behind
        // it.
        if (CupsManager.instance.CupGame() != null)
        {
            Transform trans = CupsManager.instance.CupGame();
            transform.position = new Vector3(0, trans.position.y, -10f);
            background.position = new Vector3(0, trans.position.y, 10f);
        }
        else
        {
            transform.position = new Vector3(0, 0, -10f);
            background.position = new Vector3(0, 0, 10f);
        }
    }

    /// <summary>
    /// 重写
    /// </summary>
    public void Restart()
    {
        // Only the camera is reset here; the background is realigned on the next Move.
        transform.position = new Vector3(0, 0, -10f);
    }
    #endregion
}
