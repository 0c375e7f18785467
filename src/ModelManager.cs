using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 模型管理（杯子下方的砖块模型）
/// </summary>
public class ModelManager : MonoBehaviour
{
    #region 属性
    public static ModelManager instance;

    /// <summary>
    /// 模型预制体
    /// </summary>
    public List<Transform> models;

    /// <summary>
    /// 模型间隔
    /// </summary>
    public float interval;

    /// <summary>
    /// 已生成的模型，从上到下
    /// </summary>
    private List<Transform> modelsGame = new List<Transform>();

    /// <summary>
    /// 下一个模型的y
    /// </summary>
    private float nextY;
    #endregion

    #region 初始化
    private void Awake()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        // Lays models every interval down to one interval past the view's bottom border.
        while (GameStart.instance.isStart && nextY > DataBaseManager.instance.downBorder - interval)
        {
            Transform model = models[Random.Range(0, models.Count)];
            // Before the first Restart, nextY is 0, so the first model goes at y 0.
            Transform trans = Instantiate(model, new Vector3(0, nextY, 0), model.rotation);
            trans.SetParent(transform);
            modelsGame.Add(trans);
            // Models are only appended going down, so modelsGame stays ordered top to bottom;
            // SelectionBlock relies on this to find the nearest model under the cup.
            nextY -= interval;
        }
    }
    #endregion

    #region 方法
    /// <summary>
    /// 手指目标：杯子下方最近、还有砖块的模型中的随机砖块
    /// </summary>
    public Transform SelectionBlock()
    {
        float y = CupsManager.instance.CupGame().position.y;
        foreach (Transform model in modelsGame)
        {
            // Destroyed models compare equal to null, and models at or above the cup are skipped.
            if (model == null || model.position.y >= y)
            {
                continue;
            }
            List<Transform> bricks = new List<Transform>();
            for (int i = 0; i < model.childCount; i++)
            {
                // Only direct children tagged brick are targets; the special block is never
                // picked.
                if (model.GetChild(i).tag == "brick")
                {
                    bricks.Add(model.GetChild(i));
                }
            }
            if (bricks.Count > 0)
            {
                return bricks[Random.Range(0, bricks.Count)];
            }
        }
        // Null when no model under the cup has a brick left.
        return null;
    }

    /// <summary>
    /// 删除模型
    /// </summary>
    public void DestroyModel(Transform model)
    {
        modelsGame.Remove(model);
        Destroy(model.gameObject);
    }

    /// <summary>
    /// 重写
    /// </summary>
    public void Restart()
    {
        foreach (Transform model in modelsGame)
        {
            if (model != null)
            {
                Destroy(model.gameObject);
            }
        }
        // A new list rather than Clear, after every old model is queued for destruction.
        modelsGame = new List<Transform>();
        // The next models go at -interval, -2 × interval, and so on: -5, -10 with an interval of
        // 5.
        nextY = -interval;
    }
    #endregion
}
