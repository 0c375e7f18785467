/*
 * Animates one spawned ribbon. It picks a random sprite, spin axis and drift side, then for its
 * first second eases toward a random point near CreateRibbon's spawn position. After that it falls
 * at downSpeed while drifting sideways, spinning the whole time. It destroys itself once below
 * DataBaseManager's downBorder.
 */
using UnityEngine;

public class Ribbon : MonoBehaviour
{
    public SpriteRenderer ribbonSr;
    public Sprite[] Ribbons;
    public float rotSpeed;
    public float downSpeed;

    public Vector3 velocity = Vector3.zero;
    public float smoothTime = 0.3f;
    private Vector3 targetType;
    private int rotType;
    private int ribbonType;

    private float count;
    private float cd;

    // Start is called before the first frame update
    void Start()
    {
        ribbonSr.sprite=Ribbons[Random.Range(0,Ribbons.Length)];
        // Integer Random.Range excludes the upper bound, so rotType is 1 to 4 and ribbonType is 1
        // or 2, matching the branches below.
        rotType=Random.Range(1,5);
        ribbonType=Random.Range(1,3);
        // The target lies up to 3 units to either side and from 2 below to 4 above the spawn
        // point, so the burst spreads mostly upward.
        targetType =new Vector3(CreateRibbon.instance.createWorldPos.x + Random.Range(-3.0f, 3.0f),CreateRibbon.instance.createWorldPos.y + Random.Range(-2.0f, 4.0f),0);
        cd=1;
    }

    // Update is called once per frame
    void Update()
    {
        count+=Time.deltaTime;
        if(count>cd)
        {
            transform.Translate(Vector3.down * Time.deltaTime*downSpeed, Space.World);
            if(ribbonType==1)
            {
                // With no Space argument this moves in local space, so the drift direction turns
                // with the ribbon's rotation.
                transform.Translate(Vector3.left * Time.deltaTime*1);
            }
            if(ribbonType==2)
            {
                transform.Translate(Vector3.right * Time.deltaTime*1);
            }
        }
        else
        {
            transform.position=Vector3.SmoothDamp(transform.position,targetType,ref velocity,smoothTime);
        }
        switch(rotType)
        {
            case 1:
                transform.Rotate(Vector3.forward*Time.deltaTime*rotSpeed);
                break;
            case 2:
                transform.Rotate(Vector3.back*Time.deltaTime*rotSpeed);
                break;
            case 3:
                transform.Rotate(Vector3.up*Time.deltaTime*rotSpeed);
                break;
            case 4:
                transform.Rotate(Vector3.down*Time.deltaTime*rotSpeed);
                break;
        }
        if(transform.position.y<DataBaseManager.instance.downBorder)
        {
            Destroy(gameObject);
        }
    }
}
