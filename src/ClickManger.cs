/*
 * Turns taps and clicks during play into block hits. Each frame, Update casts a point ray under
 * the pointer and either breaks a brick-tagged block or fires a special block's effect. Input is
 * ignored while time is paused or while the beginner guide in UI_Page_Game is showing. Touch is
 * checked first, and the mouse is read only when the first touch did not just begin.
 */
using UnityEngine;

/// <summary>
/// 点击管理器（方块破坏）
/// </summary>
public class ClickManger : MonoBehaviour
{
    #region 初始化
    private void Update()
    {
        // 游戏为进行中 且 1正常2非指引：
        if (GameStart.instance.Playing() && Time.timeScale != 0 && !UI_Page_Game.instance._beginner.gameObject.activeSelf)
        {
            // A new first touch starts a pass over every current touch, so other fingers already
            // down are raycast again this frame.
            if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)  // 单点触控
            {
                for (int i = 0; i < Input.touches.Length; i++)
                {
                    Vector3 vector = Camera.main.ScreenToWorldPoint(Input.touches[i].position);
                    Vector2 vector2 = new Vector2(vector.x, vector.y);
                    // A zero direction makes the raycast a point test that returns the collider
                    // under the touch.
                    RaycastHit2D hit = Physics2D.Raycast(vector2, Vector2.zero);

                    if (hit.collider != null && hit.collider.gameObject.tag == "brick")
                    {
                        AudioManager.instance.ChangeMusic(AudioManager.Music.Brick);  // 音乐变化
                        EffectManager.instance.EffectEnable(hit.collider.gameObject.transform);  // 特效启用

                        // A parent with exactly two children is taken as holding its last brick,
                        // so the whole model is removed through ModelManager instead of only the
                        // brick.
                        if (hit.collider.gameObject.transform.parent.childCount == 2)  // 该模型就剩最后一个方块
                        {
                            ModelManager.instance.DestroyModel(hit.collider.gameObject.transform.parent);   // 删除模型
                        }
                        else
                        {
                            Destroy(hit.collider.gameObject);  // 只删除方块
                        }
                    }
                    else if(hit.collider != null && hit.collider.gameObject.tag == "special")  // 特殊方块
                    {
                        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);   // 音乐发生变化
                        // Special blocks get their sound and effect here but are not destroyed;
                        // what they do is left to SpecialBlock.Effect.
                        hit.collider.gameObject.GetComponent<SpecialBlock>().Effect();  // 执行特殊方块
                    }
                }
            }
            else if (Input.GetMouseButtonDown(0))
            {
                // Repeats the touch logic for a single click at the cursor.
                Vector3 vector = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                Vector2 vector2 = new Vector2(vector.x, vector.y);
                RaycastHit2D hit = Physics2D.Raycast(vector2, Vector2.zero);

                if (hit.collider != null && hit.collider.gameObject.tag == "brick")
                {
                    AudioManager.instance.ChangeMusic(AudioManager.Music.Brick);  // 音乐变化
                    EffectManager.instance.EffectEnable(hit.collider.gameObject.transform);  // 特效启用

                    if (hit.collider.gameObject.transform.parent.childCount == 2)  // 该模型就剩最后一个方块
                    {
                        ModelManager.instance.DestroyModel(hit.collider.gameObject.transform.parent);   // 删除模型
                    }
                    else
                    {
                        Destroy(hit.collider.gameObject);  // 只删除方块
                    }
                }
                else if(hit.collider != null && hit.collider.gameObject.tag == "special")  // 特殊方块
                {
                    AudioManager.instance.ChangeMusic(AudioManager.Music.Key);   // 音乐发生变化
                    hit.collider.gameObject.GetComponent<SpecialBlock>().Effect();  // 执行特殊方块
                }

            }
        }
    }
    #endregion
}
