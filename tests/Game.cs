using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds the example's scene with a PlayerPrefs file of its own, and plays it through
/// the example's commands.
/// </summary>
public abstract class Game : IDisposable
{
    protected readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

    protected Game()
    {
        Host.PrefsPath = prefs;
    }

    public void Dispose() => File.Delete(prefs);

    /// <summary>
    /// Saved data as a former session left it, then the scene.
    /// </summary>
    protected void Build(params (string key, int value)[] saved)
    {
        foreach (var (key, value) in saved)
        {
            PlayerPrefs.SetInt(key, value);
        }
        Scene.Build();
    }

    protected static string Run(string line) => Program.Run(line.Split(' '));

    protected static void Frames(int n) => Run("frames " + n);

    /// <summary>
    /// Main Play, the beginner guide, and the frames that fill the cup.
    /// </summary>
    protected static void Begin()
    {
        Run("click Play");
        Run("click Beginner");
        Frames(12);
    }

    protected static Transform Cup => CupsManager.instance.CupGame();

    /// <summary>
    /// The cup sinks with the balls in it.
    /// </summary>
    protected static void Sink(float dy) => Run(FormattableString.Invariant($"move {Cup.name},Ball(Clone) 0 {dy}"));

    protected static GameObject[] Tagged(string tag) => Host.Objects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();

    protected static int Plays(string source) => AudioManager.instance.transform.Find(source).GetComponent<AudioSource>().plays;

    protected static bool Shown(Transform page) => page.gameObject.activeSelf;

    /// <summary>
    /// Taps, or touches, the screen where t is seen.
    /// </summary>
    protected static string Tap(Transform t, string how = "tap")
    {
        Vector3 cam = Camera.main.transform.position;
        return Run(FormattableString.Invariant($"{how} {360 + (t.position.x - cam.x) * 80} {640 + (t.position.y - cam.y) * 80}"));
    }
}
