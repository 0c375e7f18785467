using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 砖块管理器
/// </summary>
public class BrickManager : MonoBehaviour
{
    #region 属性
    /// <summary>
    /// 引用类
    /// </summary>
    public static BrickManager instance;

    /// <summary>
    /// 砖块皮肤1
    /// </summary>
    public List<Sprite> brickSkin1;

    /// <summary>
    /// 砖块皮肤2
    /// </summary>
    public List<Sprite> brickSkin2;

    /// <summary>
    /// 砖块皮肤3
    /// </summary>
    public List<Sprite> brickSkin3;

    /// <summary>
    /// 砖块皮肤4
    /// </summary>
    public List<Sprite> brickSkin4;

    /// <summary>
    /// 砖块皮肤1-a
    /// </summary>
    public List<Sprite> lightSkin1;

    /// <summary>
    /// 砖块皮肤4-a
    /// </summary>
    public List<Sprite> lightSkin4;

    /// <summary>
    /// 砖块皮肤列表
    /// </summary>
    public List<List<Sprite>> skins;

    /// <summary>
    /// 砖块皮肤类型
    /// </summary>
    public int skinType;
    #endregion

    #region 初始化
    private void Awake()
    {
        instance = this;
        LoadingSkin();
    }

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
    /// 砖块皮肤
    /// </summary>
    /// <param name="type">砖块类型</param>
    /// <returns></returns>
    public Sprite BrickSkin(int type)
    {
        // type is 1-based, so type 1 reads index 0 of the chosen skin list.
        if(skins != null)
        {
            // skinType is refreshed here; LightSkin reads the value from the last call, so
            // BrickSkin must run first.
            skinType = DateCacheManager.instance.GetSkinType(DateCacheManager.instance._blockSkin);
            return skins[skinType][type-1];
        }

        return null;
    }

    /// <summary>
    /// 砖块遮罩皮肤
    /// </summary>
    /// <param name="type">砖块类型</param>
    /// <returns></returns>
    public Sprite LightSkin(int type)
    {
        // Only skins 0 and 3 have overlay sprites; any other skin gets null, which blanks the
        // child overlay.
        switch (skinType)
        {
            case 0:
                return lightSkin1[type - 1];
            case 3:
                return lightSkin4[type - 1];
            default:
                return null;
        }
    }

    /// <summary>
    /// 加载皮肤资源
    /// </summary>
    /// <returns></returns>
    public bool LoadingSkin()
    {
        // Lists are added in order and null ones skipped, so a null list shifts later skins down
        // one index.
        skins = new List<List<Sprite>>();

        if (brickSkin1 != null)
        {
            skins.Add(brickSkin1);
        }

        if(brickSkin2 != null)
        {
            skins.Add(brickSkin2);
        }

        if(brickSkin3 != null)
        {
            skins.Add(brickSkin3);
        }

        if(brickSkin4 != null)
        {
            skins.Add(brickSkin4);
        }

        return true;
    }
    #endregion
}
