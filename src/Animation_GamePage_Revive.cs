using UnityEngine;

/// <summary>
/// The revive flash over the game page.
/// </summary>
public class Animation_GamePage_Revive : MonoBehaviour
{
    public static Animation_GamePage_Revive instance;

    private void Awake()
    {
        instance = this;
    }

    public void Revive()
    {
        Flash.instance.isOn = true;
    }
}
