/*
 * Shows the break effect for the chosen effects skin: the saved skin bit picks a prefab from
 * effects, and a copy appears at the given transform under this manager for one second.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 特效管理
/// </summary>
public class EffectManager : MonoBehaviour
{
    #region 属性
    public static EffectManager instance;

    /// <summary>
    /// 破碎特效预制体，每个特效皮肤一个
    /// </summary>
    public List<Transform> effects;
    #endregion

    #region 初始化
    private void Awake()
    {
        instance = this;
    }
    #endregion

    #region 方法
    /// <summary>
    /// 在t处播放所选皮肤的特效，一秒后销毁
    /// </summary>
    public void EffectEnable(Transform t)
    {
        // GetSkinType turns the skin bit into a list index, so _effectsSkin 4 picks effects[2].
        Transform effect = effects[DateCacheManager.instance.GetSkinType(DateCacheManager.instance._effectsSkin)];
        Transform trans = Instantiate(effect, t.position, effect.rotation);
        trans.SetParent(transform);
        Destroy(trans.gameObject, 1f);
    }
    #endregion
}
