/*
 * Flashes a white image by driving its alpha from the clock while isOn is set and GameStart
 * reports play, then clears it and switches itself off.
 */
using UnityEngine;
using UnityEngine.UI;

public class Flash : MonoBehaviour
{
    public static Flash instance;

    public Image flash;
    public bool isOn;
    public int times;

    private void Awake()
    {
        instance=this;
    }

    // Start is called before the first frame update
    void Start()
    {
        isOn=false;
        times=-1;
    }

    // Update is called once per frame
    void Update()
    {
        if(isOn&&GameStart.instance.Playing())
        {
            FlashAnimation();
        }
    }

    public void FlashAnimation()
    {
        // Alpha ping-pongs between 0 and 180 over 0.18 seconds each way, never reaching full
        // opacity.
        flash.color = new Color32(255,255,255,(byte)Mathf.PingPong( Time.time*1000, 180));
        if(flash.color.a*255>150)
        {
            times--;
        }
        // Resetting times to 1 means each later flash needs two frames above 150 before it can
        // end.
        if(flash.color.a*255<50&&times<0)
        {
            flash.color=new Color32(255,255,255,0);
            times=1;
            isOn=false;
        }
    }

}
