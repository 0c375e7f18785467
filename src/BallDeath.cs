using UnityEngine;

public class BallDeath : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Any collider tagged "ball" that enters this trigger goes back to the idle pool.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        //触发器
        if(collision.gameObject.tag=="ball")
        {
            BallsManager.instance.BallIdles(collision.gameObject.transform);
        }
    }
}
