using UnityEngine;

/// <summary>
/// 特殊方块
/// </summary>
public class SpecialBlock : MonoBehaviour
{
    #region 方法
    /// <summary>
    /// 特效后删除整个模型
    /// </summary>
    public void Effect()
    {
        EffectManager.instance.EffectEnable(transform);
        // The effect plays first, while the block still exists; then the whole parent model goes,
        // so the block must be a direct child of a model.
        ModelManager.instance.DestroyModel(transform.parent);
    }
    #endregion
}
