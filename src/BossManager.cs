using System;
using System.Collections.Generic;
using UnityEngine;
using Random=UnityEngine.Random;

/// <summary>
/// 手指管理
/// </summary>
public class BossManager : MonoBehaviour
{
    #region 属性
    /// <summary>
    /// 引用类
    /// </summary>
    public static BossManager instance;

    /// <summary>
    /// 目标
    /// </summary>
    private Transform target;

    /// <summary>
    /// 手指位置
    /// </summary>
    public Transform finger;

    /// <summary>
    /// 手指图片
    /// </summary>
    public SpriteRenderer fingerSprite;

    /// <summary>
    /// 手指动画图片列表1
    /// </summary>
    public List<Sprite> fingerAnimation;

    /// <summary>
    /// 手指动画图片列表2
    /// </summary>
    public List<Sprite> fingerAnimation2;

    /// <summary>
    /// 手指动画图片索引
    /// </summary>
    private int num;

    /// <summary>
    /// 手指动画图片索引2
    /// </summary>
    private int num2;

    /// <summary>
    /// 是否显示
    /// </summary>
    public bool IsShow;

    /// <summary>
    /// 消除数量
    /// </summary>
    public int preNum;

    /// <summary>
    /// 数量下限
    /// </summary>
    public int minNum;

    /// <summary>
    /// 数量上限
    /// </summary>
    public int maxNum;

    /// <summary>
    /// 更替阶段
    /// </summary>
    private int stage;

    /// <summary>
    /// 手指平滑移动速度
    /// </summary>
    private Vector3 velocity = Vector3.zero;

    /// <summary>
    /// 手指平滑移动时间
    /// </summary>
    private float smoothTime = 0.5f;

    /// <summary>
    /// 是否到达位置
    /// </summary>
    public bool IsReached;

    /// <summary>
    /// 时间1
    /// </summary>
    private float cd;

    /// <summary>
    /// 时间2
    /// </summary>
    private float cd2;

    /// <summary>
    /// 时间3
    /// </summary>
    private float cd1;
    #endregion

    #region 初始化
    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        cd = 0;    // 时间1
        cd1 = 0;   // 时间3
        cd2 = 0;   // 时间2
        // Amount both bounds rise after each hint, e.g. 30–60 becomes 60–90, then 90–120.
        stage = 30;

        minNum = 30;   // 下限
        maxNum = 60;   // 上限
        // Random.Range with ints excludes the upper bound, so the threshold is 30 to 59 here.
        preNum = Random.Range(minNum, maxNum);
    }
    #endregion

    #region 方法
    /// <summary>
    /// 修改消除量
    /// </summary>
    void Update()
    {
        // 满足消除量 
        if (DataBaseManager.instance.score > preNum && GameStart.instance.Playing())
        {
            // A new target is picked only once the finger has gone back off screen; until then the
            // score check just keeps IsReached false.
            if (IsReached) // 已到达、上个目标已消除
            {
                // May return null; ShowFinger then clears IsShow at once.
                target = ModelManager.instance.SelectionBlock();  // 获取目标点
                IsShow = true;

                minNum += stage;
                maxNum += stage;
                preNum = Random.Range(minNum, maxNum);
            }

            IsReached = false;
        }

        if (IsShow)
        {
            ShowFinger();
        }

        if (!IsShow)
        {
            HideFinger();
        }
    }

    /// <summary>
    /// 手指动画
    /// </summary>
    private void FingerAnim()
    {
        // Tap frames advance every 0.02 s; once the last has shown, the target block is broken the
        // same way a player tap would break it.
        if(fingerAnimation.Count > 0)  // 动画数量不为0
        {
            if (fingerAnimation.Count > num)
            {
                cd += Time.deltaTime;   // 时间1
                if(cd > 0.02)
                {
                    cd = 0;          // 重新计时
                    fingerSprite.sprite = fingerAnimation[num];  // 播放图片
                    num++; 
                }
            }
            else // 动画播放完
            {
                AudioManager.instance.ChangeMusic(AudioManager.Music.Brick);  // 音乐变化
                EffectManager.instance.EffectEnable(target.transform);  // 特效启用

                // Two children means one block plus one other child, so removing this block leaves
                // the model empty and the whole model goes instead.
                if (target.parent.childCount == 2) // 该模型就剩最后一个方块
                {
                    ModelManager.instance.DestroyModel(target.parent);   // 删除模型
                }else
                {
                    Destroy(target.gameObject);  // 只删除方块
                }

                IsShow = false;  // 关闭手指
            }
        }      
    }

    /// <summary>
    /// 显示手指
    /// </summary>
    public void ShowFinger()
    {
        if(target == null)  // 获取不到目标
        {
            IsShow = false;
            return;
        }

        // 平滑移动
        finger.position = Vector3.SmoothDamp(finger.position, target.position,
            ref velocity, smoothTime);

        // The finger must stay within 0.1 of the target for more than 2 s of accumulated time
        // before the tap animation starts; until then the looping idle animation plays.
        if(Vector3.Distance(finger.position, target.position) < 0.1f)  // 到达指定位置
        {
            cd2 += Time.deltaTime;
            if(cd2 > 2)
            {
                FingerAnim();
                return;
            }
        }
       


        if (fingerAnimation2.Count > 0)  // 动画数量不为0
        {
            if (fingerAnimation2.Count > num2)
            {
                cd1 += Time.deltaTime;   // 时间3
                if (cd1 > 0.04)
                {
                    cd1 = 0;          // 重新计时
                    fingerSprite.sprite = fingerAnimation2[num2];  // 播放图片
                    num2++;
                }
            }
            else
            {              
                num2 = 0;   // 重新播放
            }
        }
    }

    /// <summary>
    /// 隐藏手指
    /// </summary>
    public void HideFinger()
    {
        // Resets the tap animation so the next hint starts from frame 0; needs at least one sprite
        // in fingerAnimation.
        fingerSprite.sprite = fingerAnimation[0];  // 帧动画回到第一张
        num = 0;                                   // index = 0
        cd2 = 0;                                   // 时间2

        // Slides right while still visible; only after it leaves the view is it parked above the
        // top border and the next hint allowed.
        if(IfRender.instance.isRender)
        {
            finger.Translate(Vector3.right * Time.deltaTime * 5f);  // 移动到界面外
        }

        if(!IfRender.instance.isRender)
        {
            finger.position = new Vector3
            (0, DataBaseManager.instance.topBorder + 5, 0);    // 重置到界面外
            IsReached = true;   // 到达目标
        }
    }
    #endregion

    #region 重写
    /// <summary>
    /// 重写游戏
    /// </summary>
    public void Restart()
    {
        minNum = 30;
        maxNum = 60;
        preNum = Random.Range(instance.minNum, instance.maxNum);
    }
    #endregion
}
