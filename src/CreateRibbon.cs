/*
 * Bursts ribbon objects once whenever IsShoot is set. On the next Update it converts the UI
 * anchor's screen position to world space and instantiates ribbonMax prefab copies there under the
 * ribbon parent. It then clears the flag. Each Ribbon reads createWorldPos to aim its spread.
 */
using UnityEngine;

public class CreateRibbon : MonoBehaviour
{
    public static CreateRibbon instance;

    public bool IsShoot;

    public RectTransform createScreenPos;
    public Transform ribbonPf;
    public Transform ribbon;
    public int ribbonMax;

    public Vector3 createWorldPos;

    // Start is called before the first frame update
    void Start()
    {
        instance=this;
        IsShoot=false;
    }

    // Update is called once per frame
    void Update()
    {
        if(IsShoot)
        {
            createWorldPos =Camera.main.ScreenToWorldPoint(createScreenPos.position);
            for(int i=0;i<ribbonMax;i++)
            {
                Transform r =Instantiate(ribbonPf, createWorldPos, ribbonPf.rotation);
                r.SetParent(ribbon);
            }
            IsShoot=false;  
        }
    }
}
