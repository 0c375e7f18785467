/*
 * Scrolls a RectTransform up or down while the first touch or the left mouse button is held. It
 * moves the transform a fixed step each frame along the direction of the drag, not by the drag
 * distance.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Page_DrawWindowVertical : MonoBehaviour
{
    public RectTransform rtSkinPage;
    Vector2 oriPos;
    Vector2 curPos;
    Vector2 dis;
    float y;

    void Start()
    {
        
    }

    void Update()
    {
        if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) || Input.GetMouseButtonDown(0))
        {
            oriPos = Input.mousePosition;
        }

        if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved) || Input.GetMouseButton(0))
        {
            curPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            // Normalizing keeps only the direction: a drag offset of (3, 4) becomes (0.6, 0.8), so
            // y is 16 units per frame. A zero offset stays zero and moves nothing.
            dis = (curPos - oriPos).normalized;
            y = dis.y * 20;
            rtSkinPage.anchoredPosition = new Vector3(rtSkinPage.anchoredPosition.x, rtSkinPage.anchoredPosition.y + y);
        }

        if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended) || Input.GetMouseButtonUp(0))
        {
            oriPos = Vector2.zero;
            y = 0;
        }
    }
}
