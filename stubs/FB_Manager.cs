// Stand-in for the Facebook social service (not rebuilt): it only counts the follow requests.
using UnityEngine;

public class FB_Manager : MonoBehaviour
{
    public static FB_Manager instance;

    public int follows;

    private void Awake()
    {
        instance = this;
    }

    public void FllowEvent()
    {
        follows++;
    }
}
