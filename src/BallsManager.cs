/*
 * Spawns and recycles the balls launched each round, keeping live balls in one list and
 * deactivated ones in another. BallInitialize sets how many balls to emit and where. While
 * isCreate is set, Update calls CreateBalls, which emits one ball per frame until the count hits
 * zero and reuses an idle ball before instantiating a new prefab copy. BallIdles and Restart move
 * balls back to the idle list. BallSkin gives each ball a random sprite from the skin set chosen
 * at initialization.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BallsManager : MonoBehaviour
{
    public static BallsManager instance;
    public Transform ballPools;
    public Transform ballIdles;
    public Transform ball;
    public List<Sprite> ballSkin1;
    public List<Sprite> ballSkin2;
    public List<Sprite> ballSkin3;
    public List<Sprite> ballSkin4;
    public List<List<Sprite>> skins;
    public int skinType;
    private List<Transform>  ballspools;
    private List<Transform>  ballsidles;
    private bool isCreate; 
    public int ballNum;
    public int ballReward;
    private Transform posTransform;

    private bool counting;

    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        isCreate=false;
        counting =false;
        ballspools = new List<Transform>();
        ballsidles = new List<Transform>();
        LoadingSkin();
    }

    // Update is called once per frame
    void Update()
    {
        if(isCreate)
        {
            CreateBalls();
        }
    }

    public bool LoadingSkin()
    {
        skins = new List<List<Sprite>>();
        if(ballSkin1!=null)
        {
            skins.Add(ballSkin1);
        }
        if(ballSkin2!=null)
        {
            skins.Add(ballSkin2);
        }
        if(ballSkin3!=null)
        {
            skins.Add(ballSkin3);
        }
        if(ballSkin4!=null)
        {
            skins.Add(ballSkin4);
        }
        return true;
    }

    public Transform Ball()
    {
        if(ball!=null)
        return ball;
        return null;
    }

    public void BallReward()
    {
        ballReward=5;
    }

    public bool BallInitialize(int num,Transform pos)
    {
        skinType = DateCacheManager.instance.GetSkinType(DateCacheManager.instance._ballSkin);
        // After Restart(true) the round gets a fixed 50 balls and ignores num and the reward.
        // Otherwise, for example, num 10 with a pending reward of 5 gives 15. Both flags then
        // reset, so each applies to one round only.
        ballNum=counting?50:num + ballReward;
        counting=false;
        ballReward=0;
        posTransform=pos;
        isCreate=true;
        return true;
    }

    private void CreateBalls()
    {
        if(ball==null)
        return;
        if(ballNum>0)
        {
            Transform temp=null;
            if(ballsidles.Count>0)
            {
                temp =ballsidles[0];
                ballsidles.RemoveAt(0);

                temp.gameObject.SetActive(true);
                temp.position=posTransform.position;
                temp.rotation=ball.rotation;
            }
            else
            {
                temp =Instantiate(ball,posTransform.position,ball.rotation);
            }

            temp.SetParent(ballPools);
            ballspools.Add(temp);
            ballNum--;
        }
    }

    public Sprite BallSkin()
    {
        if(skins!=null)
        return skins[skinType][Random.Range(0,4)];
        return null;
    }

    public void BallIdles(Transform t)
    {
        if(ballspools.Count>0)
        {
            ballspools.RemoveAt(ballspools.IndexOf(t));

            t.SetParent(ballIdles);
            ballsidles.Add(t);
            t.gameObject.SetActive(false);
        }
    }

    public void Restart(bool c)
    {
        counting=c;
        if(ballspools!=null)
        {
            for(int i=0;i<ballspools.Count;i++)
            {
                ballsidles.Add(ballspools[i]);
                ballspools[i].SetParent(ballIdles);
                ballspools[i].gameObject.SetActive(false);
            }
            // Replacing the list after the loop, rather than removing items inside it, keeps the
            // loop indices valid.
            ballspools=new List<Transform>();
        }
    }
}
