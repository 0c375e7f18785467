/*
 * Plays runs through text commands and checks the cup, balls, bricks, score, sounds and the revive
 * page. Begin starts a run; Sink lowers the cup together with its balls, while moving only the
 * balls down loses them and ends the run. Sound is checked by counting plays on AudioManager's
 * named sources, and Frames advances the host so that timed spawns, effects and counters move on.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// A run: the cup, its balls, the bricks, the score, the end and the continue.
/// </summary>
public class RunTests : Game
{
    [Fact]
    public void NewRunUsesTheChosenSkins()
    {
        // The saved skin values select the prefab and sprites. As the checks show, GlassSkin 4
        // yields Cup3 and BlockSkin 8 yields block4 sprites.
        Build(("GlassSkin", 4), ("BallSkin", 2), ("BlockSkin", 8), ("BackgroundSkin", 2));
        Run("click Play");
        Assert.True(FB_Ads_Banner.instance.shown);
        Assert.True(CameraCollider.instance.leftCollider.gameObject.activeSelf);
        Run("click Beginner");
        Assert.Equal("Cup3(Clone)", Cup.name);
        Assert.Single(Tagged("ball"));
        // Right after Beginner there is one ball. Nine frames bring the count to 10, with the last
        // ball at the cup's createPos height.
        Frames(9);
        GameObject[] balls = Tagged("ball");
        Assert.Equal(10, balls.Length);
        Assert.All(balls, b => Assert.StartsWith("ball2-", b.GetComponent<SpriteRenderer>().sprite.name));
        Assert.Equal(Cup.Find("createPos").position.y, balls.Last().transform.position.y);
        Assert.All(Tagged("brick"), b => Assert.StartsWith("block4-", b.GetComponent<SpriteRenderer>().sprite.name));
        Assert.All(Tagged("brick"), b => Assert.True(b.transform.position.y < Cup.position.y));
        Assert.Equal("bg2", BackGroundManager.instance.backGround.sprite.name);
    }

    [Fact]
    public void RewardGivesFiveMoreBallsOnce()
    {
        Build();
        Run("click Play");
        // The second Reward click finds no active button and only one video is counted. The bonus
        // then shows as 15 balls and 15 lives.
        Run("click Reward");
        Assert.StartsWith("no active button", Run("click Reward"));
        Assert.Equal(1, UnityAdsMain.instance.videos);
        Run("click Beginner");
        Frames(20);
        Assert.Equal(15, Tagged("ball").Length);
        Assert.Equal(15, DataBaseManager.instance.life);
    }

    [Fact]
    public void TappingABrickBreaksIt()
    {
        Build();
        Begin();
        int bricks = Tagged("brick").Length;
        // A tap at screen y 1000 and a tap made while paused both break nothing and spawn no
        // effect. The same tap after Resume removes one brick, plays BrickSound and leaves an
        // Effect1 that is gone after 50 frames.
        Run("tap 360 1000");
        Run("click Pause");
        Run("tap 360 240");
        Run("click Resume");
        Assert.Equal(bricks, Tagged("brick").Length);
        Assert.Equal(0, EffectManager.instance.transform.childCount);
        Run("tap 360 240");
        Assert.Equal(bricks - 1, Tagged("brick").Length);
        Assert.Equal(1, Plays("BrickSound"));
        Assert.Equal("Effect1(Clone)", EffectManager.instance.transform.GetChild(0).name);
        Frames(50);
        Assert.Equal(0, EffectManager.instance.transform.childCount);
    }

    [Fact]
    public void TheLastBrickTakesItsModel()
    {
        Build();
        Begin();
        // The model is the parent of the highest brick. Each pass taps a brick child, falling back
        // to index 1 when child 0 is not a brick. Each tap must remove a child or the loop never
        // ends, and tapping the final brick must destroy the model.
        Transform model = Tagged("brick").OrderByDescending(b => b.transform.position.y).First().transform.parent;
        while (model.childCount > 2)
        {
            // Tap turns world position into screen pixels at 80 per unit around (360, 640). A
            // brick 2 units left of and 3 above the camera is tapped at (200, 880).
            Tap(model.GetChild(0).tag == "brick" ? model.GetChild(0) : model.GetChild(1));
        }
        Tap(model.GetChild(0).tag == "brick" ? model.GetChild(0) : model.GetChild(1));
        Assert.True(model == null);
    }

    [Fact]
    public void TouchingOrTappingASpecialBlockClearsItsModel()
    {
        Build();
        Begin();
        Transform special = Tagged("special").OrderByDescending(b => b.transform.position.y).First().transform;
        Transform model = special.parent;
        // Both a touch and a tap on a special block clear its whole model, and each clear adds one
        // KeySound play.
        Tap(special, "touch");
        Assert.True(model == null);
        Assert.Equal(2, Plays("KeySound"));
        Assert.Equal(1, EffectManager.instance.transform.childCount);
        Sink(-4);
        special = Tagged("special").OrderByDescending(b => b.transform.position.y).First().transform;
        model = special.parent;
        Tap(special);
        Assert.True(model == null);
        Assert.Equal(3, Plays("KeySound"));
    }

    [Fact]
    public void SinkingScoresTubeLengthsAndTheViewFollows()
    {
        Build();
        Begin();
        // Sinking 10 units scores 2 and 14 units scores 4. The camera and background follow the
        // cup's y, and bricks already exist below downBorder.
        Sink(-10);
        Assert.Equal(2, DataBaseManager.instance.score);
        Sink(-4);
        Assert.Equal(4, DataBaseManager.instance.score);
        Assert.Equal(Cup.position.y, Camera.main.transform.position.y);
        Assert.Equal(Cup.position.y, BackGroundManager.instance.backGround.transform.position.y);
        Assert.Contains(Tagged("brick"), b => b.transform.position.y < DataBaseManager.instance.downBorder);
    }

    [Fact]
    public void TheCupRingsOnBricksOncePerTubeLength()
    {
        Build();
        Begin();
        // Three units ring nothing and eight ring once. After 48 units the count lies between 2
        // and 48 / 4, which is at most one ring per four units.
        Sink(-3);
        Assert.Equal(0, Plays("CupSound"));
        Sink(-5);
        Assert.Equal(1, Plays("CupSound"));
        Sink(-40);
        Assert.InRange(Plays("CupSound"), 2, 48 / 4);
    }

    [Fact]
    public void TheLastBallOutEndsTheRun()
    {
        Build();
        Begin();
        Assert.Equal(10, DataBaseManager.instance.life);
        // A 4-unit drop from the start loses all ten balls: life goes to 0, the revive page shows
        // and the banner hides.
        Run("move Ball(Clone) 0 -4");
        Assert.Equal(0, DataBaseManager.instance.life);
        Assert.True(Shown(UI_Page.instance.revive));
        Assert.False(FB_Ads_Banner.instance.shown);
    }

    [Fact]
    public void DeadBallsAreReused()
    {
        Build();
        Begin();
        // Once the run ends, all ten balls sit under ballIdles. The next run has ten balls and
        // only ten Ball(Clone) objects exist, so the idle balls are reused, and the starting
        // bricks are back to 6.
        Run("move Ball(Clone) 0 -20");
        Assert.Empty(Tagged("ball"));
        Assert.Equal(10, BallsManager.instance.ballIdles.childCount);
        Run("click NoThanks");
        Run("click Home");
        Begin();
        Assert.Equal(10, Tagged("ball").Length);
        Assert.Equal(10, Host.Objects.Count(o => o.name == "Ball(Clone)"));
        Assert.Equal(6, Tagged("brick").Length);
    }

    [Fact]
    public void BricksAboveTheViewGoOnlyDuringARun()
    {
        Build();
        Begin();
        Sink(-20);
        // One frame after a 20-unit sink, no brick or special is left above topBorder. Once the
        // run has ended, bricks moved above the view are not removed.
        Frames(1);
        Assert.DoesNotContain(Tagged("brick"), b => b.transform.position.y > DataBaseManager.instance.topBorder);
        Assert.DoesNotContain(Tagged("special"), b => b.transform.position.y > DataBaseManager.instance.topBorder);
        Run("move Ball(Clone) 0 -20");
        int bricks = Tagged("brick").Length;
        Run("move Brick 0 20");
        Assert.Equal(bricks, Tagged("brick").Length);
    }

    [Fact]
    public void PassingTheBestBurstsRibbonsOnce()
    {
        Build(("BestScore", 2));
        // BestY is saved as a float after the first build, and the second build reads it, so the
        // best marker starts at -9.
        PlayerPrefs.SetFloat("BestY", -9);
        Scene.Build();
        Begin();
        Assert.Equal(-9, BestManager.instance.best.position.y);
        Sink(-8);
        Assert.Equal(0, CreateRibbon.instance.ribbon.childCount);
        // Passing -9 plays BestSound once and spawns ten ribbons. The ribbons spin, are all gone
        // within 340 frames, and sinking further does not play BestSound again.
        Sink(-2);
        Assert.Equal(1, Plays("BestSound"));
        Transform ribbon = CreateRibbon.instance.ribbon.GetChild(0);
        Assert.Equal(10, CreateRibbon.instance.ribbon.childCount);
        Frames(40);
        Assert.NotEqual(0, ribbon.rotation.eulerAngles.magnitude);
        Frames(300);
        Assert.Equal(0, CreateRibbon.instance.ribbon.childCount);
        Sink(-10);
        Assert.Equal(1, Plays("BestSound"));
    }

    [Fact]
    public void TheHintFingerBreaksABrickAndTheNextHintIsLater()
    {
        Build();
        Begin();
        int threshold = BossManager.instance.preNum;
        // Sinking one unit at a time until the score passes preNum shows the hint. About 100
        // frames later the finger renders, and by 300 frames it has broken one brick and the next
        // threshold range is set to 60..90.
        while (DataBaseManager.instance.score <= threshold)
        {
            Sink(-1);
        }
        Assert.True(BossManager.instance.IsShow);
        Frames(100);
        Assert.True(IfRender.instance.isRender);
        int bricks = Tagged("brick").Length;
        Frames(200);
        Assert.Equal(bricks - 1, Tagged("brick").Length);
        Assert.Equal(1, Plays("BrickSound"));
        Assert.Equal((60, 90), (BossManager.instance.minNum, BossManager.instance.maxNum));
        Frames(100);
        Assert.False(IfRender.instance.isRender);
        while (!BossManager.instance.IsShow)
        {
            Sink(-1);
        }
        // After the second hint shows, its brick breaks between 150 and 300 frames later.
        Frames(150);
        Assert.Equal(1, Plays("BrickSound"));
        Frames(150);
        Assert.Equal(2, Plays("BrickSound"));
    }

    [Fact]
    public void ThePageCountsDownToTheResults()
    {
        Build();
        Begin();
        Sink(-10);
        Run("move Ball(Clone) 0 -20");
        UI_Page_Revive revive = UI_Page_Revive.instance;
        // With no earlier best the optimum reads 0M and a 10-unit run reads 2M. The revive page
        // stays for 400 frames and gives way to the counting page by 500.
        Assert.Equal(("0M", "2M", "count9"), (revive._optimum.text, revive._score.text, revive._countDown.sprite.name));
        Frames(400);
        Assert.True(Shown(UI_Page.instance.revive));
        Frames(100);
        Assert.True(Shown(UI_Page.instance.counting));
        Assert.False(Shown(UI_Page.instance.revive));
        Assert.False(Shown(UI_Page.instance.game));
    }

    [Fact]
    public void ContinueOnceFromTheSameDepth()
    {
        Build();
        Begin();
        Sink(-10);
        Run("move Ball(Clone) 0 -20");
        // Continue flashes and, after 55 frames, restarts from the same depth of -10 with 50 balls
        // and 50 lives.
        Run("click Continue");
        Assert.True(Flash.instance.isOn);
        Frames(55);
        Assert.Equal(-10, Cup.position.y);
        Assert.Equal(50, Tagged("ball").Length);
        Assert.Equal(50, DataBaseManager.instance.life);
        Assert.False(Shown(UI_Page.instance.revive));
        Frames(20);
        Assert.False(Flash.instance.isOn);
        Run("move Ball(Clone) 0 -20");
        // After a continue, the second loss fades the continue image; clicking it keeps the revive
        // page, and only NoThanks moves on to counting.
        Assert.True(UI_Page_Revive.instance._continueImage.color.a < 1);
        Run("click Continue");
        Assert.True(Shown(UI_Page.instance.revive));
        Run("click NoThanks");
        Assert.True(Shown(UI_Page.instance.counting));
    }
}
