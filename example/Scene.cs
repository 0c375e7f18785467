// The host's part: the scene that Unity would load, built in code. Every object that the
// scripts' public fields name is here; sprites and clips are blank placeholders, only named.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// Gives the object a RectTransform only when its parent has one, so everything under the
    /// canvas is UI placed in screen pixels. The position is set after parenting, so x and y are
    /// world coordinates. An inactive object is switched off only after it is placed.
    /// </summary>
    static GameObject Obj(string name, Transform parent, float x = 0, float y = 0, bool active = true)
    {
        var go = new GameObject(name, parent != null && parent.GetComponent<RectTransform>() != null ? typeof(RectTransform) : null);
        go.transform.SetParent(parent);
        go.transform.position = new Vector3(x, y, 0);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// A new object carrying one component of type T, returned so its fields can be wired.
    /// </summary>
    static T Add<T>(string name, Transform parent, float x = 0, float y = 0) where T : Component, new() =>
        Obj(name, parent, x, y).AddComponent<T>();

    /// <summary>
    /// Not parented under the scene root, so activating the root does not touch it; it is handed to
    /// Host.Prefab instead.
    /// </summary>
    static GameObject Prefab(string name)
    {
        var go = new GameObject(name);
        Host.Prefab(go);
        return go;
    }

    /// <summary>
    /// Numbering starts at 1, so Sprites("bg", 4) gives bg1 to bg4.
    /// </summary>
    static List<Sprite> Sprites(string name, int count) =>
        Enumerable.Range(1, count).Select(i => new Sprite { name = name + i }).ToList();

    /// <summary>
    /// A Collider2D of w by h. Triggers are used for the areas that count or remove objects, solid
    /// boxes for the rest.
    /// </summary>
    static void Box(GameObject go, float w, float h, bool trigger = false)
    {
        var box = go.AddComponent<Collider2D>();
        box.size = new Vector2(w, h);
        box.isTrigger = trigger;
    }

    /// <summary>
    /// The listener is optional. Slot and page buttons wired by their own scripts get none here.
    /// </summary>
    static Button Button(string name, Transform parent, Action click = null)
    {
        var b = Add<Button>(name, parent);
        if (click != null)
        {
            b.onClick.AddListener(click.Invoke);
        }
        return b;
    }

    /// <summary>
    /// Pages start inactive unless asked. UI_Page switches them later.
    /// </summary>
    static Transform Page(string name, Transform canvas, bool active = false) => Obj(name, canvas, active: active).transform;

    /// <summary>
    /// Clears the scene, builds it, wakes it and runs its first frame.
    /// </summary>
    public static GameObject Build()
    {
        // Starts from an empty host. The root stays inactive while fields are wired, so no Awake
        // or OnEnable below it runs against an unset field. For example, DataBaseManager.Awake
        // needs Camera.main, which exists only once the camera is tagged.
        Host.Clear();
        var root = new GameObject("Scene");
        root.SetActive(false);
        Transform r = root.transform;

        // The camera, with the view's walls and the two death triggers that move with it.
        GameObject cam = Obj("Main Camera", r);
        // The MainCamera tag is what lets Camera.main find this camera for World, Border and
        // State.
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 0, -10);
        // Orthographic size 8 is a half-height, so the view is 16 units tall. Walls 1 thick
        // centred at ±8.5 therefore have their inner edges at ±8, and the side walls are 16 tall
        // to match.
        cam.AddComponent<Camera>().orthographicSize = 8;
        // The triggers are children of the camera so they follow it. BallDeath's centre is 24
        // below and its height is 32, so it spans 8 to 40 below the camera, starting at the bottom
        // edge of the view. BrickDeath mirrors this above.
        var ballDeath = Obj("BallDeath", cam.transform, 0, -24);
        Box(ballDeath, 20, 32, true);
        ballDeath.AddComponent<BallDeath>();
        var brickDeath = Obj("BrickDeath", cam.transform, 0, 24);
        Box(brickDeath, 20, 32, true);
        brickDeath.AddComponent<BrickDeath>();
        var walls = cam.AddComponent<CameraCollider>();
        // The four walls are built inactive, each one unit past an edge of the view.
        walls.topCollider = Obj("TopWall", cam.transform, 0, 8.5f, false).transform;
        walls.bottomCollider = Obj("BottomWall", cam.transform, 0, -8.5f, false).transform;
        walls.leftCollider = Obj("LeftWall", cam.transform, -4.5f, 0, false).transform;
        walls.rightCollider = Obj("RightWall", cam.transform, 4.5f, 0, false).transform;
        Box(walls.topCollider.gameObject, 9, 1);
        Box(walls.bottomCollider.gameObject, 9, 1);
        Box(walls.leftCollider.gameObject, 1, 16);
        Box(walls.rightCollider.gameObject, 1, 16);

        var background = Add<SpriteRenderer>("BackGround", r);
        // The camera gets the background transform, so the background has to exist before this
        // line.
        cam.AddComponent<CameraMove>().background = background.transform;
        var bg = Add<BackGroundManager>("BackGroundManager", r);
        bg.backGround = background;
        bg.leftWall = Add<SpriteRenderer>("LeftWallSkin", background.transform, -4.5f);
        bg.rightWall = Add<SpriteRenderer>("RightWallSkin", background.transform, 4.5f);
        (bg.bgSkins, bg.wallSkins, bg.shadeSkins, bg.bestSkins) = (Sprites("bg", 4), Sprites("wall", 4), Sprites("shade", 4), Sprites("best", 4));

        // Sounds: the music plays from the start.
        var audio = Add<AudioManager>("AudioManager", r);
        // Program.Sounds lists these children in this order, and the music source is the one
        // marked playing or paused.
        audio._gameSource = Add<AudioSource>("Music", audio.transform);
        audio._cupSource = Add<AudioSource>("CupSound", audio.transform);
        audio._brickSource = Add<AudioSource>("BrickSound", audio.transform);
        audio._btnSource = Add<AudioSource>("KeySound", audio.transform);
        audio._bestSource = Add<AudioSource>("BestSound", audio.transform);
        audio._breakSource = Add<AudioSource>("BreakSound", audio.transform);
        audio._tipsSource = Add<AudioSource>("TipsSound", audio.transform);
        audio.audioList = new List<AudioClip> { new AudioClip { name = "cup" }, new AudioClip { name = "brick" }, new AudioClip { name = "key" } };
        // Playing starts before the root is activated, so the music is on from the first frame.
        audio._gameSource.Play();

        // These managers need no wiring and are only added so their Awake runs.
        Add<DateCacheManager>("DateCacheManager", r);
        Add<DataBaseManager>("DataBaseManager", r);
        Add<ClickManger>("ClickManger", r);
        Add<FB_Ads_Banner>("FB_Ads_Banner", r);
        Add<UnityAdsMain>("UnityAdsMain", r);
        Add<FB_Manager>("FB_Manager", r);
        var score = Add<ScoreManager>("ScoreManager", r);
        // Two markers at x -2 and 2, parented under the score manager.
        score.leftPos = Obj("LeftLine", score.transform, -2).transform;
        score.rightPos = Obj("RightLine", score.transform, 2).transform;
        var gameStart = Add<GameStart>("GameStart", r);
        // GameStart.Play passes this transform to CupInitialize as the cups' parent.
        gameStart.gameWorld = Obj("GameWorld", r).transform;

        // Cups: a box that rings on bricks, the trigger inside that counts the balls, createPos.
        var cups = Add<CupsManager>("CupsManager", r);
        cups.cups = new List<Transform>();
        // Cup1 to Cup4 sit in the list in skin order, each with the glass sprite of the same
        // number.
        for (int i = 1; i <= 4; i++)
        {
            GameObject cup = Prefab("Cup" + i);
            Box(cup, 2, 4);
            cup.AddComponent<CupCollider>();
            cup.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "glass" + i };
            // A spawn marker one unit above the cup's centre.
            Obj("createPos", cup.transform, 0, 1);
            GameObject inside = Obj("Inside", cup.transform);
            Box(inside, 1.8f, 3.8f, true);
            inside.AddComponent<ChangeLife>();
            cups.cups.Add(cup.transform);
        }

        var balls = Add<BallsManager>("BallsManager", r);
        balls.ballPools = Obj("BallPools", r).transform;
        balls.ballIdles = Obj("BallIdles", r).transform;
        // Tagged "ball" because Count and State find balls by that tag. BallSkin gets the same
        // SpriteRenderer that draws the ball.
        GameObject ball = Prefab("Ball");
        ball.tag = "ball";
        Box(ball, 0.3f, 0.3f);
        ball.AddComponent<BallSkin>().sprite = ball.AddComponent<SpriteRenderer>();
        balls.ball = ball.transform;
        (balls.ballSkin1, balls.ballSkin2, balls.ballSkin3, balls.ballSkin4) = (Sprites("ball1-", 4), Sprites("ball2-", 4), Sprites("ball3-", 4), Sprites("ball4-", 4));

        var bricks = Add<BrickManager>("BrickManager", r);
        (bricks.brickSkin1, bricks.brickSkin2, bricks.brickSkin3, bricks.brickSkin4) = (Sprites("block1-", 3), Sprites("block2-", 3), Sprites("block3-", 3), Sprites("block4-", 3));
        (bricks.lightSkin1, bricks.lightSkin4) = (Sprites("light1-", 3), Sprites("light4-", 3));

        // Models: bricks with an overlay child, and one special block.
        var models = Add<ModelManager>("ModelManager", r);
        models.interval = 5;
        // ModelA is three bricks in a row with its special block at x 3; ModelB is a small
        // triangle with its special block at x -3.
        models.models = new List<Transform> { Model("ModelA", 3, (-1.5f, 0), (0, 0), (1.5f, 0)), Model("ModelB", -3, (0, 0), (-1, -1), (1, -1)) };

        var effects = Add<EffectManager>("EffectManager", r);
        // Index i-1 holds Effect i, matching the index EffectManager derives from the effects skin
        // bit.
        effects.effects = Enumerable.Range(1, 4).Select(i =>
        {
            GameObject e = Prefab("Effect" + i);
            e.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "effect" + i };
            return e.transform;
        }).ToList();

        // The best-depth marker, hidden until there is a best.
        var best = Add<BestManager>("BestManager", r);
        // Built inactive, with its TextMesh as a child.
        best.best = Obj("Best", r, active: false).transform;
        best.text = Add<TextMesh>("BestText", best.best);

        var boss = Add<BossManager>("BossManager", r);
        // Placed at y 30, well above a view that reaches only to y 8 while the camera is at 0.
        boss.finger = Obj("Finger", r, 0, 30).transform;
        boss.fingerSprite = boss.finger.gameObject.AddComponent<SpriteRenderer>();
        boss.finger.gameObject.AddComponent<IfRender>();
        (boss.fingerAnimation, boss.fingerAnimation2) = (Sprites("tap", 5), Sprites("point", 4));

        // The UI, in screen pixels.
        Transform canvas = new GameObject("Canvas", typeof(RectTransform)).transform;
        canvas.SetParent(r);
        bg._shade = Add<Image>("Shade", canvas);
        bg._bestDistance = Add<Image>("BestDistance", canvas);
        var flash = Add<Flash>("Flash", canvas);
        flash.flash = flash.gameObject.AddComponent<Image>();

        var ribbons = Add<CreateRibbon>("CreateRibbon", r);
        // The cast holds only because the parent is the canvas, which has a RectTransform.
        ribbons.createScreenPos = (RectTransform)Obj("RibbonPos", canvas, 360, 900).transform;
        ribbons.ribbon = Obj("Ribbons", r).transform;
        ribbons.ribbonMax = 10;
        GameObject ribbon = Prefab("Ribbon");
        var rib = ribbon.AddComponent<Ribbon>();
        rib.ribbonSr = ribbon.AddComponent<SpriteRenderer>();
        (rib.Ribbons, rib.rotSpeed, rib.downSpeed) = (Sprites("ribbon", 3).ToArray(), 180, 5);
        ribbons.ribbonPf = ribbon.transform;

        var ui = Add<UI_Page>("UI_Page", r);
        // MainPage is the one page active after Build.
        ui.main = Page("MainPage", canvas, true);
        ui.game = Page("GamePage", canvas);
        ui.skin = Page("SkinPage", canvas);
        ui.tips = Page("TipsPage", canvas);
        ui.setting = Page("SettingPage", canvas);
        ui.pause = Page("PausePage", canvas);
        ui.revive = Page("RevivePage", canvas);
        ui.counting = Page("CountingPage", canvas);

        // Each main-page button closes the main page first, then opens its target.
        Button("Play", ui.main, () => { ui.MainEscPage(); ui.GamePage(); });
        Button("Skin", ui.main, () => { ui.MainEscPage(); ui.SkinPage(); });
        Button("Settings", ui.main, () => { ui.MainEscPage(); ui.SettingPage(); });
        Add<Animation_MainPage_Ball>("Ball", ui.main);

        var game = ui.game.gameObject.AddComponent<UI_Page_Game>();
        ui.game.gameObject.AddComponent<Animation_GamePage_Revive>();
        game._beginner = Button("Beginner", ui.game);
        game._reward = Button("Reward", ui.game);
        // The Pause and Resume buttons use UI_Page's methods directly as listeners.
        Button("Pause", ui.game, ui.PausePage);
        Button("Resume", ui.pause, ui.PauseEscPage);
        Button("Home", ui.counting, () => { ui.CountingEscPage(); ui.MainPage(); });

        var setting = ui.setting.gameObject.AddComponent<UI_Page_Setting>();
        (setting._back, setting._sounds, setting._music) = (Button("Back", ui.setting), Button("Sounds", ui.setting), Button("Music", ui.setting));
        (setting._fBFollow, setting._extension) = (Button("Facebook", ui.setting), Button("Extension", ui.setting));
        // The on and off images sit on the button objects themselves.
        setting._soundsImage = setting._sounds.gameObject.AddComponent<Image>();
        setting._musicImage = setting._music.gameObject.AddComponent<Image>();
        (setting._on, setting._off, setting._soundsIsOn, setting._musicIsOn) = (new Sprite { name = "on" }, new Sprite { name = "off" }, true, true);

        var revive = ui.revive.gameObject.AddComponent<UI_Page_Revive>();
        revive._continue = Button("Continue", ui.revive);
        revive._continueImage = revive._continue.gameObject.AddComponent<Image>();
        revive._noThank = Button("NoThanks", ui.revive);
        revive._optimum = Add<Text>("BestScore", ui.revive);
        revive._score = Add<Text>("Score", ui.revive);
        revive._countDown = Add<Image>("CountDown", ui.revive);
        // These are numbered from 0, unlike Sprites: count0 to count9.
        revive._countList = Enumerable.Range(0, 10).Select(i => new Sprite { name = "count" + i }).ToList();

        var tips = ui.tips.gameObject.AddComponent<UI_Page_Tips>();
        tips._close = Button("Close", ui.tips);
        tips._done = Button("Done", ui.tips);
        tips._skinDone = tips._done.transform;
        tips._tips = Add<Image>("Goal", ui.tips);
        // One sprite per name of the UI_Page_Tips.Tips enum, named after it, so State can show
        // which goal is displayed.
        tips._tipsList = Enum.GetNames(typeof(UI_Page_Tips.Tips)).Select(n => new Sprite { name = n }).ToList();

        // The skin page: per category four slots, each a button with an outer frame and a mark.
        var skin = ui.skin.gameObject.AddComponent<UI_Page_Skin>();
        skin._back = Button("Back", ui.skin);
        (skin._use, skin._lock, skin._select, skin._nomal) = (new Sprite { name = "use" }, new Sprite { name = "lock" }, new Sprite { name = "select" }, new Sprite { name = "normal" });
        var content = (RectTransform)Obj("Content", ui.skin).transform;
        // The Content rect is the scroll target; State reports its anchored y.
        ui.skin.gameObject.AddComponent<UI_Page_DrawWindowVertical>().rtSkinPage = content;
        // Each category fills the skin page's mark list and frame list for that category through
        // the out parameters.
        var glass = Category<UI_Page_Skin_Glass>("Glass", content, out skin._glass, out skin._glassOuter);
        (glass._skin1, glass._skin2, glass._skin3, glass._skin4, glass._tips) = Slots(glass.transform);
        var block = Category<UI_Page_Skin_Block>("Block", content, out skin._block, out skin._blockOuter);
        (block._skin1, block._skin2, block._skin3, block._skin4, block._tips) = Slots(block.transform);
        var back = Category<UI_Page_Skin_BackGround>("Background", content, out skin._background, out skin._backgroundOuter);
        (back._skin1, back._skin2, back._skin3, back._skin4, back._tips) = Slots(back.transform);
        var ballSkin = Category<UI_Page_Skin_Ball>("BallSkin", content, out skin._ball, out skin._ballOuter);
        (ballSkin._skin1, ballSkin._skin2, ballSkin._skin3, ballSkin._skin4, ballSkin._tips) = Slots(ballSkin.transform);
        var effect = Category<UI_Page_Skin_Effects>("Effects", content, out skin._effects, out skin._effectsOuter);
        (effect._skin1, effect._skin2, effect._skin3, effect._skin4, effect._tips) = Slots(effect.transform);

        // Activating the root wakes every object under it, and the first frame runs before control
        // returns.
        root.SetActive(true);
        Host.Frame();
        return root;
    }

    /// <summary>
    /// Bricks take types 1, 2, … in argument order. The special block is placed at (special, 0).
    /// </summary>
    static Transform Model(string name, float special, params (float x, float y)[] bricks)
    {
        GameObject model = Prefab(name);
        for (int i = 0; i < bricks.Length; i++)
        {
            GameObject brick = Obj("Brick", model.transform, bricks[i].x, bricks[i].y);
            brick.tag = "brick";
            Box(brick, 1, 1);
            // Light gets the same coordinates as its brick, so the two sit together.
            Obj("Light", brick.transform, bricks[i].x, bricks[i].y).AddComponent<SpriteRenderer>();
            var skin = brick.AddComponent<BrickSkin>();
            (skin.sprite, skin.type) = (brick.AddComponent<SpriteRenderer>(), i + 1);
        }
        GameObject block = Obj("Special", model.transform, special);
        block.tag = "special";
        Box(block, 1, 1);
        block.AddComponent<SpecialBlock>();
        return model.transform;
    }

    /// <summary>
    /// NAME1 to NAME4 are the slot buttons, NAMEMark1 to 4 their lock or in-use marks, NAMETip2
    /// to 4 the markers of rewards waiting.
    /// </summary>
    static T Category<T>(string name, Transform content, out List<Image> marks, out List<Image> outers) where T : Component, new()
    {
        var category = Add<T>(name, content);
        // Child order under the category is four slot buttons followed by three tip objects, and
        // Slots relies on that order.
        var frames = Enumerable.Range(1, 4).Select(i => Button(name + i, category.transform).gameObject.AddComponent<Image>()).ToList();
        // Each mark is a child Image of its slot frame. State prints the mark's sprite name, or
        // "open" when it has none.
        marks = Enumerable.Range(1, 4).Select(i => Add<Image>(name + "Mark" + i, frames[i - 1].transform)).ToList();
        outers = frames;
        // Tips exist only for slots 2 to 4, and State finds them by "Tip" plus a final digit.
        for (int i = 2; i <= 4; i++)
        {
            Obj(name + "Tip" + i, category.transform);
        }
        return category;
    }

    static (Button, Button, Button, Button, List<Transform>) Slots(Transform category)
    {
        // Children 0 to 3 are the slot buttons and children 4 to 6 are the three tip objects, as
        // Category created them.
        var buttons = Enumerable.Range(0, 4).Select(i => category.GetChild(i).GetComponent<Button>()).ToList();
        return (buttons[0], buttons[1], buttons[2], buttons[3], Enumerable.Range(4, 3).Select(category.GetChild).ToList());
    }
}
