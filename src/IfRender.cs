using UnityEngine;

/// <summary>
/// 手指是否在视野内
/// </summary>
public class IfRender : MonoBehaviour
{
    public static IfRender instance;

    public bool isRender;

    private void Awake()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 pos = transform.position;
        // The comparisons are strict, so a finger exactly on a border counts as out of view.
        isRender = pos.x > DataBaseManager.instance.leftBorder && pos.x < DataBaseManager.instance.rightBorder
            && pos.y > DataBaseManager.instance.downBorder && pos.y < DataBaseManager.instance.topBorder;
    }
}
