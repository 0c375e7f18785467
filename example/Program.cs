// The host's part: builds the scene and plays it from commands typed one a line (see README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Builds the scene once, then runs one command per input line until input ends or a line reads
    /// quit. Only FormatException and IndexOutOfRangeException are caught. For example, "frames x"
    /// fails in int.Parse and "tap 10" has no w[2]; both print the hint and the loop goes on. Any
    /// other exception leaves Main.
    /// </summary>
    public static void Main()
    {
        Scene.Build();
        Console.WriteLine("Ready. " + Brief());
        string line;
        // The line is trimmed only for the quit check, so "  quit " also stops. An empty or blank
        // line still goes to Run.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            try
            {
                // RemoveEmptyEntries makes runs of spaces act as one separator, so "tap  10   20"
                // gives three words.
                Console.WriteLine(Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)));
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("? " + line.Trim() + ": see the README for the commands");
            }
        }
    }

    /// <summary>
    /// Uses the invariant culture so the decimal separator is always '.', whatever the machine's
    /// locale.
    /// </summary>
    static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>
    /// Runs one command and tells what it did.
    /// </summary>
    public static string Run(string[] w)
    {
        // A line with no words becomes the empty case, which Main prints as an empty line.
        switch (w.Length == 0 ? "" : w[0])
        {
            case "":
                return "";
            case "click":
                // Matches the first active object, in Host.Objects order, that has a Button named
                // w[1]. Names repeat across pages, for example "Back" on both the setting and skin
                // pages, so inactive pages never shadow the open one.
                Button button = Active().Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null && b.name == w[1]);
                if (button == null)
                {
                    return "no active button " + w[1] + "; buttons: " + string.Join(" ", Active().Where(o => o.GetComponent<Button>() != null).Select(o => o.name));
                }
                // Calls the listeners directly rather than going through pointer input. The frame
                // after it lets Update code react before Brief reads the state.
                button.onClick.Invoke();
                Host.Frame();
                return "clicked " + w[1] + ": " + Brief();
            case "tap":
                // A press and a release on two frames at the same point. The first call sets the
                // first two flags and the second call sets only the third, the same pattern drag
                // uses for its end points.
                Host.SetMouse(new Vector2(F(w[1]), F(w[2])), true, true, false);
                Host.Frame();
                Host.SetMouse(new Vector2(F(w[1]), F(w[2])), false, false, true);
                Host.Frame();
                return "tapped " + World(w) + ": " + Brief();
            case "touch":
                // Sends only the Began phase for one frame; no later phase follows.
                Host.SetTouch(new Vector2(F(w[1]), F(w[2])), TouchPhase.Began);
                Host.Frame();
                return "touched " + World(w) + ": " + Brief();
            case "drag":
                // Six points from (w1,w2) to (w3,w4) in fifths. For example, "drag 0 0 100 50"
                // visits x 0, 20, … 100 and y 0, 10, … 50. The first flag is set only at i 0, the
                // second for i below 5, and the third only at i 5.
                for (int i = 0; i <= 5; i++)
                {
                    var p = new Vector2(F(w[1]) + (F(w[3]) - F(w[1])) * i / 5, F(w[2]) + (F(w[4]) - F(w[2])) * i / 5);
                    Host.SetMouse(p, i == 0, i < 5, i == 5);
                    Host.Frame();
                }
                return "dragged: " + Brief();
            case "frames":
                // A count of zero or less runs no frame but still reports it.
                for (int i = int.Parse(w[1]); i > 0; i--)
                {
                    Host.Frame();
                }
                return "ran " + w[1] + " frames: " + Brief();
            case "move":
                // Gravity's stand-in: a step of at most one unit a frame, so that the camera follows.
                var moved = Active().Where(o => w[1].Split(',').Contains(o.name)).ToList();
                // The larger of the two offsets, rounded up, gives the number of frames. For
                // example, "move Cup1 0 -3.5" takes 4 steps of -0.875. With both offsets 0 nothing
                // moves and no frame runs.
                int steps = (int)Math.Ceiling(Math.Max(Math.Abs(F(w[2])), Math.Abs(F(w[3]))));
                for (int i = 0; i < steps; i++)
                {
                    moved.ForEach(o => o.transform.position += new Vector3(F(w[2]) / steps, F(w[3]) / steps, 0));
                    Host.Frame();
                }
                return "moved " + moved.Count + " " + w[1] + ": " + Brief();
            case "state":
                return State();
            default:
                return "? " + w[0] + ": commands are click, tap, touch, drag, frames, move, state, quit";
        }
    }

    /// <summary>
    /// Taken again on each call, so it shows objects activated or created by the frames just run.
    /// </summary>
    static List<GameObject> Active() => Host.Objects.Where(o => o.activeInHierarchy).ToList();

    static string World(string[] w)
    {
        // Reports the x and y of the screen point in world units. "0.##" drops trailing zeros, so
        // 2.50 prints as 2.5.
        Vector3 p = Camera.main.ScreenToWorldPoint(new Vector3(F(w[1]), F(w[2]), 0));
        return $"{w[1]} {w[2]} (world {p.x:0.##}, {p.y:0.##})";
    }

    static int Count(string tag) => Active().Count(o => o.tag == tag);

    /// <summary>
    /// Lists the names of the eight UI_Page pages whose own active flag is set, in this fixed
    /// order.
    /// </summary>
    static string Pages() => string.Join(" ", new[] { UI_Page.instance.main, UI_Page.instance.game, UI_Page.instance.skin, UI_Page.instance.tips,
        UI_Page.instance.setting, UI_Page.instance.pause, UI_Page.instance.revive, UI_Page.instance.counting }.Where(p => p.gameObject.activeSelf).Select(p => p.name));

    /// <summary>
    /// The one-line summary printed after each command. Balls and bricks are counted by tag among
    /// active objects only.
    /// </summary>
    static string Brief() => $"pages {Pages()} | score {DataBaseManager.instance.score} | life {DataBaseManager.instance.life} | balls {Count("ball")} | bricks {Count("brick")}";

    /// <summary>
    /// What a player would see, and the saved data.
    /// </summary>
    static string State()
    {
        // The extra lines for the skin, tips and revive pages are empty unless that page is
        // active, and the final Where drops them.
        DateCacheManager d = DateCacheManager.instance;
        Transform cup = CupsManager.instance.CupGame();
        UI_Page_Skin skin = UI_Page_Skin.instance;
        string Slots(List<Image> list) =>
            string.Join(",", list.Select(i => i.sprite == null ? "open" : i.sprite.name));
        Transform audio = AudioManager.instance.transform;
        // Reads an AudioSource from each child of AudioManager. Only the music source gets the
        // playing or paused mark.
        string Sounds() => string.Join(" ", Enumerable.Range(0, audio.childCount).Select(i => audio.GetChild(i).GetComponent<AudioSource>())
            .Select(s => s.name + "=" + s.plays + (s == AudioManager.instance._gameSource ? (s.isPlaying ? "(playing)" : "(paused)") : "")));
        // Each child name comes with a leading space, so the names follow the effect count
        // directly.
        string Children(Transform t) => string.Concat(Enumerable.Range(0, t.childCount).Select(i => " " + t.GetChild(i).name));
        UI_Page_Revive revive = UI_Page_Revive.instance;
        UI_Page_Tips tips = UI_Page_Tips.instance;
        return string.Join("\n", new[]
        {
            Brief(),
            $"cup {(cup == null ? "none" : cup.name + " at y " + cup.position.y.ToString("0.##"))} | camera y {Camera.main.transform.position.y:0.##} | time {(Time.timeScale == 0 ? "stopped" : "running")}",
            $"ball sprite {Active().Where(o => o.tag == "ball").Select(o => o.GetComponent<SpriteRenderer>().sprite.name).FirstOrDefault()} | brick sprite {Active().Where(o => o.tag == "brick").Select(o => o.GetComponent<SpriteRenderer>().sprite.name).FirstOrDefault()} | background {BackGroundManager.instance.backGround.sprite?.name}",
            $"ribbons {CreateRibbon.instance?.ribbon.childCount} | effects {EffectManager.instance.transform.childCount}{Children(EffectManager.instance.transform)} | main page ball {(Animation_MainPage_Ball.instance.isOn ? "spinning" : "still")} | hint finger {(BossManager.instance.IsShow ? "on" : "off")}, {(IfRender.instance.isRender ? "in view" : "out of view")} | flash {(Flash.instance.isOn ? "on" : "off")}",
            $"best depth {d._bestY:0.##} | best score {d._bestScore} | days {d._gameDays} | games {d._gameTimes}",
            $"skins glass {d._glassSkin} block {d._blockSkin} background {d._backgroundSkin} ball {d._ballSkin} effects {d._effectsSkin}",
            $"unlocks glass {d._glassUnlock} block {d._blockUnlock} background {d._backgroundUnlock} ball {d._ballUnlock} effects {d._effectsUnlock}",
            $"banner {(FB_Ads_Banner.instance.shown ? "shown" : "hidden")} | videos {UnityAdsMain.instance.videos} | follows {FB_Manager.instance.follows}",
            "sounds " + Sounds(),
            skin == null || !skin.gameObject.activeInHierarchy ? "" :
                $"slots glass {Slots(skin._glass)} | block {Slots(skin._block)} | background {Slots(skin._background)} | ball {Slots(skin._ball)} | effects {Slots(skin._effects)}"
                + $" | scroll y {skin.GetComponent<UI_Page_DrawWindowVertical>().rtSkinPage.anchoredPosition.y:0.##}"
                + " | tips " + string.Join(" ", Active().Where(o => o.name.Contains("Tip") && char.IsDigit(o.name[^1])).Select(o => o.name)),
            tips == null || !tips.gameObject.activeInHierarchy ? "" :
                $"tips goal {tips._tips.sprite.name} | Done {(tips._skinDone.gameObject.activeSelf ? "shown" : "hidden")}",
            revive == null || !revive.gameObject.activeInHierarchy ? "" :
                $"revive countdown {revive._countDown.sprite.name} | best {revive._optimum.text} | score {revive._score.text} | Continue {(revive._continueImage.color.a < 1 ? "dimmed" : "bright")}",
        }.Where(l => l != ""));
    }
}
