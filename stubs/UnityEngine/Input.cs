// Stand-in for the Unity engine's input, screen and camera (not Unity itself). The host sets the
// input of each frame through Host.
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static Touch[] current = new Touch[0];
        internal static Vector3 mouse;
        internal static bool down, held, up;

        public static Touch[] touches => current;
        public static int touchCount => current.Length;
        public static Touch GetTouch(int index) => current[index];
        public static Vector3 mousePosition => mouse;
        public static bool GetMouseButtonDown(int button) => down;
        public static bool GetMouseButton(int button) => held;
        public static bool GetMouseButtonUp(int button) => up;
    }

    /// <summary>
    /// A portrait phone screen, in pixels.
    /// </summary>
    public static class Screen
    {
        public static int width => 720;
        public static int height => 1280;
    }

    /// <summary>
    /// Orthographic: orthographicSize is half the view's height in world units.
    /// </summary>
    public class Camera : Component
    {
        public float orthographicSize = 5;

        public static Camera main => Host.objects.Where(o => o.activeInHierarchy && o.tag == "MainCamera")
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault();

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unit = orthographicSize * 2 / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
        }
    }
}
