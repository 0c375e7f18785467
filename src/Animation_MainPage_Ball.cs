using UnityEngine;

/// <summary>
/// Spins the main page's ball while the page is open.
/// </summary>
public class Animation_MainPage_Ball : MonoBehaviour
{
    public static Animation_MainPage_Ball instance;

    public bool isOn;

    private void Awake()
    {
        instance = this;
    }

    private void OnEnable()
    {
        isOn = true;
    }

    void Update()
    {
        if (isOn)
        {
            transform.Rotate(Vector3.forward * Time.deltaTime * 180);
        }
    }

    public void CloseAnimation()
    {
        isOn = false;
    }
}
