using UnityEngine;

public class BallSkin : MonoBehaviour
{
    public SpriteRenderer sprite;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Runs on each pool reactivation, so recycled balls get a fresh random sprite.
    /// </summary>
    private void OnEnable()
    {
        DrawSkin();
    }

    private void DrawSkin()
    {
        sprite.sprite = BallsManager.instance.BallSkin();
    }
}
