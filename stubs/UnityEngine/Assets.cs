// Stand-in for the Unity engine's sprites, text, sound, saved data and UI (not Unity itself):
// nothing is drawn or heard; each keeps what the scripts set so that the host can read it.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    /// <summary>
    /// plays counts every Play, for the host to read.
    /// </summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public int plays;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            plays++;
        }

        public void Pause() => isPlaying = false;
    }

    /// <summary>
    /// Kept in a plain text file, one key=value a line, written at each change.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static string path = "PlayerPrefs.txt";
        internal static Dictionary<string, string> data;

        static Dictionary<string, string> Data => data ??= File.Exists(path)
            ? File.ReadAllLines(path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        static void Set(string key, string value)
        {
            Data[key] = value;
            File.WriteAllLines(path, data.Select(p => p.Key + "=" + p.Value));
        }

        public static int GetInt(string key, int defaultValue = 0) =>
            Data.TryGetValue(key, out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0) =>
            Data.TryGetValue(key, out string v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

        public static string GetString(string key, string defaultValue = "") =>
            Data.TryGetValue(key, out string v) ? v : defaultValue;

        public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, value.ToString("R", CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, value);
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() => listeners.ToList().ForEach(l => l());
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);

        /// <summary>
        /// Nothing is laid out here.
        /// </summary>
        public void SetNativeSize() { }
    }

    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
        public UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Only so that the scripts' using directive compiles.
    /// </summary>
    public static class SceneManager { }
}
