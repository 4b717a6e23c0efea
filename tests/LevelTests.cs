/*
 * These tests drive a level scene through its public objects and check what the player would see.
 * Each test starts a scene by index with Game.Start, then feeds it pointer events, input values,
 * simulated hits and trigger entries. Host.Frame and Host.Run move time on before the assertions
 * read canvases, counters, texts, clone counts and save files. Singletons such as GM.instance,
 * TouchControl1.TC and LaunchButtonSrcipt.LBobj are read again after every Game.Start, because a
 * new scene replaces them. Serve is a shared helper that puts a ball in play before a test goes
 * on.
 */
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// Presses and releases the launch button with one pointer id, with a frame after each step.
    /// The ball is only spawned on the frame after the press, and the release is what hides the
    /// button and saves the stock.
    /// </summary>
    static void Serve()
    {
        LaunchButtonSrcipt.LBobj.OnPointerDown(new PointerEventData { pointerId = 1 });
        Host.Frame(0.02f);
        LaunchButtonSrcipt.LBobj.OnPointerUp(new PointerEventData { pointerId = 1 });
        Host.Frame(0.02f);
    }

    [Fact]
    public void LevelShowsLoadingDotsThenMainCanvasAndOffersPowersFromIndexFive()
    {
        // Index 50 is an ordinary level. The loading text starts with one dot and has two by 0.6
        // s.
        Game.Start(50);
        GM gm = GM.instance;
        Assert.Equal("  Loading.", gm.LoadingText.text);
        Host.Run(0.6f);
        Assert.Equal("  Loading..", gm.LoadingText.text);
        // At 3.4 s the loading canvas is still up, and by 4.1 s the main canvas has replaced it,
        // so the switch falls between those two times.
        Host.Run(2.8f);
        Assert.True(gm.LoadingCanvas.activeSelf);
        Assert.False(gm.MainCanvas.activeSelf);
        Host.Run(0.7f);
        Assert.True(gm.MainCanvas.activeSelf);
        Assert.False(gm.LoadingCanvas.activeSelf);
        Assert.True(gm.PowerCanvas.enabled);

        // This is the boundary of the power canvas: index 5 enables it and index 4 does not.
        Game.Start(5);
        Assert.True(GM.instance.PowerCanvas.enabled);
        Game.Start(4);
        Assert.False(GM.instance.PowerCanvas.enabled);
    }

    [Fact]
    public void LaunchButtonGivesControlServesTheBallAndSavesTheStock()
    {
        Game.Start(50);
        LaunchButtonSrcipt launch = LaunchButtonSrcipt.LBobj;
        // Control is granted at once on the press, but play and the spawned ball wait for the next
        // frame.
        launch.OnPointerDown(new PointerEventData { pointerId = 1 });
        Assert.True(TouchControl1.TC.canControl);
        Host.Frame(0.02f);
        Assert.True(TouchControl1.TC.play);
        Assert.Equal(1, Game.Clones("Ball"));

        // Releasing the same pointer hides the button and its animation, closes the power canvas,
        // swaps BallIcon1 for BallIcon2 and writes the full-stock save file.
        launch.OnPointerUp(new PointerEventData { pointerId = 1 });
        Assert.False(launch.gameObject.activeSelf || launch.LaunchBAnim.activeSelf);
        Assert.False(GM.instance.PowerCanvas.enabled || GM.instance.BallIcon1.activeSelf);
        Assert.True(GM.instance.BallIcon2.activeSelf);
        Assert.True(File.Exists(Game.Save("PowerSaver.dat")));
        // A later frame leaves the ball count at one, so a serve spawns exactly once.
        Host.Frame(0.02f);
        Assert.Equal(1, Game.Clones("Ball"));
    }

    [Fact]
    public void ServeTracksFirstPointerFiresArmedFireballAndSavesTrialStockOnTrialLevels()
    {
        // Index 44 is a trial level, which is why the stock goes to TrialPowerSaver.dat further
        // down.
        Game.Start(44);
        LaunchButtonSrcipt launch = LaunchButtonSrcipt.LBobj;
        // With the fireball armed, the serve spawns a FireBall instead of a Ball and clears the
        // flag, so the next serve is a normal one.
        TouchControl1.TC.FireBallBool = true;
        launch.OnPointerDown(new PointerEventData { pointerId = 1 });
        // A second pointer pressing while the first is down spawns nothing more; the button keeps
        // following pointer 1 only.
        launch.OnPointerDown(new PointerEventData { pointerId = 2 });
        Host.Frame(0.02f);
        Assert.Equal(1, Game.Clones("FireBall"));
        Assert.Equal(0, Game.Clones("Ball"));
        Assert.False(TouchControl1.TC.FireBallBool);

        // Lifting pointer 2 leaves the button up. Only lifting the tracked pointer 1 completes the
        // serve.
        launch.OnPointerUp(new PointerEventData { pointerId = 2 });
        Assert.True(launch.gameObject.activeSelf);
        launch.OnPointerUp(new PointerEventData { pointerId = 1 });
        Assert.False(launch.gameObject.activeSelf);
        Assert.True(File.Exists(Game.Save("TrialPowerSaver.dat")));
        Assert.False(File.Exists(Game.Save("PowerSaver.dat")));
    }

    [Fact]
    public void PaddleFollowsThePointerWithinTheScreenAndSwitchesSideImages()
    {
        Game.Start(50);
        TouchControl1 paddle = TouchControl1.TC;
        // Until ToggleControl(true) is called, the pointer does not move the paddle from x 0.
        Input.mousePosition = new Vector3(Screen.width * 0.75f, 500, 0);
        Host.Frame(0.02f);
        Assert.Equal(0f, paddle.transform.position.x);

        paddle.ToggleControl(true);
        Input.SetAxis("Mouse X", -1);
        // The pointer x maps linearly onto the world width, so 0.75 of the screen gives (0.75 × 2
        // − 1) × 2.8125 = 1.40625. The side image follows the sign of the Mouse X axis, and −1
        // shows the left one.
        Host.Frame(0.02f);
        // Half the screen's world width is 5 * 720 / 1280 = 2.8125.
        Assert.Equal(1.40625f, paddle.transform.position.x, 4);
        Assert.Equal(0f, paddle.transform.position.y);
        Assert.True(paddle.leftImg.activeSelf);
        Assert.False(paddle.center.activeSelf || paddle.right.activeSelf);

        // At the right screen edge the paddle is clamped 0.75 inside the half width, giving 2.8125
        // − 0.75 = 2.0625.
        Input.mousePosition = new Vector3(Screen.width, 500, 0);
        Input.SetAxis("Mouse X", 1);
        Host.Frame(0.02f);
        Assert.Equal(2.8125f - 0.75f, paddle.transform.position.x, 4);
        Assert.True(paddle.right.activeSelf);
        Assert.False(paddle.leftImg.activeSelf);

        // The left edge clamps the same way, to −2.0625. An axis of 0.05 leaves the right image
        // showing.
        Input.mousePosition = Vector3.zero;
        Input.SetAxis("Mouse X", 0.05f);
        Host.Frame(0.02f);
        Assert.Equal(-2.0625f, paddle.transform.position.x, 4);
        Assert.True(paddle.right.activeSelf);
    }

    [Fact]
    public void BallBouncesByItsOffsetAndOnlyTheMainBallSpeedsUp()
    {
        Game.Start(50);
        TouchControl1 paddle = TouchControl1.TC;
        GameObject ball = Game.Copy(paddle.ball);
        // The ball's x speed is the contact offset times xx and its y speed is yy, read before the
        // main ball adds 0.25 to each, so 0.5 × 6 = 3 and 3 give (3, 3). The hit also swaps the
        // shield for its animation.
        Game.Hit(paddle, ball, new Vector2(0.5f, 0));
        Assert.Equal(new Vector2(3, 3).ToString(), ball.GetComponent<Rigidbody2D>().velocity.ToString());
        Assert.Equal(6.25f, paddle.xx);
        Assert.Equal(3.25f, paddle.yy);
        Assert.True(paddle.ShieldAnim.activeSelf);
        Assert.False(paddle.Shield.activeSelf);

        GameObject spare = Game.Copy(paddle.ball1);
        // A spare ball uses the raised values, −1 × 6.25 and 3.25, but leaves xx and yy as they
        // are.
        Game.Hit(paddle, spare, new Vector2(-1, 0));
        Assert.Equal(new Vector2(-6.25f, 3.25f).ToString(), spare.GetComponent<Rigidbody2D>().velocity.ToString());
        Assert.Equal(6.25f, paddle.xx);

        // Each contact point counts, and growth stops once both limits are passed.
        paddle.xx = 9;
        paddle.yy = 6;
        // Starting from 9 and 6, the first contact point lifts them to 9.25 and 6.25 and the
        // second adds nothing.
        Game.Hit(paddle, ball, new Vector2(0, 0), new Vector2(0, 0));
        Assert.Equal(9.25f, paddle.xx);
        Assert.Equal(6.25f, paddle.yy);
        // The shield is back within 0.6 s of the hit.
        Host.Run(0.6f);
        Assert.True(paddle.Shield.activeSelf);
    }

    [Fact]
    public void EachBrickKindCountsItsHitsDropsPickupsAndGoesOnTheLast()
    {
        Game.Start(50);
        GM gm = GM.instance;
        GameObject ball = TouchControl1.TC.ball;

        // An ordinary brick goes on one hit. It takes the brick count to 10, adds 100 points and
        // drops exactly one coin of some kind.
        DestroyByContactByBall brick = Game.Find<DestroyByContactByBall>();
        Game.Hit(brick, ball);
        Host.Frame(0.02f);
        Assert.True(brick == null);
        Assert.Equal(10, gm.bricks);
        Assert.Equal("10", gm.BricksText.text);
        Assert.Equal("100", gm.ScoreText.text);
        Assert.Equal(1, Game.Clones("GoldCoin") + Game.Clones("SilverCoin") + Game.Clones("BrownzCoin"));

        DestroyByContactByBall1 vase = Game.Find<DestroyByContactByBall1>();
        // The vase shows Hit1 with its animation on the first hit, Hit2 on the second, and is
        // removed on the third.
        Game.Hit(vase, ball);
        Host.Frame(0.02f);
        Assert.True(vase.Hit1.activeSelf && vase.VasAnim.activeSelf);
        Assert.False(vase.Hit0.activeSelf);
        Game.Hit(vase, ball);
        Assert.True(vase.Hit2.activeSelf);
        Assert.False(vase.Hit1.activeSelf);
        Game.Hit(vase, ball);
        Host.Frame(0.02f);
        Assert.True(vase == null);

        BirdScript bird = Game.Find<BirdScript>();
        // The bird survives two hits and goes on the third.
        Game.Hit(bird, ball);
        Game.Hit(bird, ball);
        Host.Frame(0.02f);
        Assert.True(bird != null);
        Game.Hit(bird, ball);
        Host.Frame(0.02f);
        Assert.True(bird == null);

        GiftBox gift = Game.Find<GiftBox>();
        // The gift box goes on one hit and drops one of the three power-ups. Together, the vase,
        // bird and gift box take 7 off the brick count and add 700 points.
        Game.Hit(gift, ball);
        Host.Frame(0.02f);
        Assert.True(gift == null);
        Assert.Equal(1, Game.Clones("MissilePowerUp") + Game.Clones("ThreeB") + Game.Clones("SlowingPowerUp"));
        Assert.Equal(3, gm.bricks);
        Assert.Equal(800, gm.score);
        Assert.Equal(7, Game.Clones("GoldCoin") + Game.Clones("SilverCoin") + Game.Clones("BrownzCoin"));
    }

    [Fact]
    public void SnowManThrowsABoxEveryIntervalAndGoesOnTheThirdHit()
    {
        Game.Start(50);
        SnowMan snowMan = Game.Find<SnowMan>();
        // The snowman's Throw parameter is set from the start. Its first box appears within 0.3 s
        // and its second within the following 6 s.
        Assert.True(snowMan.GetComponent<Animator>().GetBool("Throw"));
        Assert.Equal(0, Game.Clones("BombBox"));
        Host.Run(0.3f);
        Assert.Equal(1, Game.Clones("BombBox"));
        Host.Run(6f);
        Assert.Equal(2, Game.Clones("BombBox"));

        // Like the bird, the snowman survives two hits, goes on the third and lowers the brick
        // count.
        Game.Hit(snowMan, TouchControl1.TC.ball);
        Game.Hit(snowMan, TouchControl1.TC.ball);
        Host.Frame(0.02f);
        Assert.True(snowMan != null);
        Game.Hit(snowMan, TouchControl1.TC.ball);
        Host.Frame(0.02f);
        Assert.True(snowMan == null);
        Assert.Equal(8, GM.instance.bricks);
    }

    [Fact]
    public void CoinsPayByKindAndBombsStopThePaddleOrAreRemoved()
    {
        Game.Start(50);
        GM gm = GM.instance;
        // The coin prefabs are taken from the brick's drop list. The first pays 2000, the next two
        // add 1500 between them, and each pickup spawns a sound.
        GameObject[] coins = Game.Find<DestroyByContactByBall>().PowerOrCoins;
        Game.Enter(coins[0], gm.paddle);
        Assert.Equal(2000, gm.score);
        Game.Enter(coins[1], gm.paddle);
        Game.Enter(coins[2], gm.paddle);
        Assert.Equal("3500", gm.ScoreText.text);
        Assert.Equal(3, Game.Clones("CoinPickUpSound"));
        // Touching the ball pays nothing, and that gold coin is the one still left after the
        // frame.
        Game.Enter(coins[0], TouchControl1.TC.ball);
        Assert.Equal(3500, gm.score);
        Host.Frame(0.02f);
        Assert.Equal(1, Game.Clones("GoldCoin"));

        GameObject bomb = Game.Find<SnowMan>().Box;
        TouchControl1.TC.canControl = true;
        gm.paddle.GetComponent<Rigidbody2D>().velocity = new Vector2(2, 0);
        // The bomb freezes the paddle: control goes off, x speed drops to 0 and a HeartAttack
        // effect spawns. Control comes back between 2.4 and 2.6 s later.
        Game.Enter(bomb, gm.paddle);
        Assert.False(TouchControl1.TC.canControl);
        Assert.Equal(0f, gm.paddle.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(1, Game.Clones("HeartAttack"));
        Host.Run(2.4f);
        Assert.False(TouchControl1.TC.canControl);
        Host.Run(0.2f);
        Assert.True(TouchControl1.TC.canControl);

        // The ball, the lower kill zone and a rocket each remove a bomb they touch.
        GameObject byBall = Game.Enter(bomb, TouchControl1.TC.ball2);
        GameObject byZone = Game.Enter(bomb, Destoryer.obj.gameObject);
        GameObject byRocket = Game.Enter(bomb, TouchControl1.TC.Rocket);
        Host.Frame(0.02f);
        Assert.True(byBall == null && byZone == null && byRocket == null);
    }

    [Fact]
    public void PowerUpPickupsFireRocketsLaunchThreeBallsOrPlaceTheSlowingField()
    {
        Game.Start(50);
        GameObject paddle = GM.instance.paddle;
        GameObject[] powers = Game.Find<GiftBox>().Powers;
        // The missile pickup loads 10 rockets, which launch over time: 4 by 3 s and all 10 by 7 s,
        // and then launching stops.
        Game.Enter(powers[0], paddle);
        Assert.Equal(10, TouchControl1.TC.MissileCount);
        Host.Run(3f);
        Assert.Equal(4, Game.Clones("Rocket"));
        Host.Run(4f);
        Assert.Equal(10, Game.Clones("Rocket"));
        Assert.False(TouchControl1.TC.StartLaunching);

        // The three-ball pickup sets the ball count to 3, spawns one each of Ball1, Ball2 and
        // Ball3 on the next frame, and lives read 6.
        Game.Enter(powers[1], paddle);
        Assert.Equal(3, Destoryer.obj.ballCount);
        Host.Frame(0.02f);
        Assert.Equal(3, Game.Clones("Ball1") + Game.Clones("Ball2") + Game.Clones("Ball3"));
        Assert.Equal(6, GM.instance.lives);

        // The slowing pickup places the field at (0, 1.3).
        Game.Enter(powers[2], paddle);
        SlowDownScript field = Game.Find<SlowDownScript>();
        Assert.Equal(1.3f, field.transform.position.y);
        Assert.Equal(0f, field.transform.position.x);
    }

    [Fact]
    public void RocketsSweepBetweenTheMarkersAndExplodeOnContact()
    {
        Game.Start(50);
        GameObject rocket = Game.Copy(TouchControl1.TC.Rocket);
        Host.Run(2.5f);
        // It rose, reached the right marker at x 4 after 2 s, and came back 1 unit.
        Assert.True(rocket.transform.position.y > 0);
        Assert.InRange(rocket.transform.position.x, 2.8f, 3.1f);
        // Four seconds later it has swept back across to near the left marker.
        Host.Run(4f);
        Assert.InRange(rocket.transform.position.x, -4.1f, -3f);

        // Hitting a bird removes the rocket and leaves two explosion effects.
        Game.Hit(rocket.GetComponent<RocketLauncher>(), Game.Find<BirdScript>().gameObject);
        Host.Frame(0.02f);
        Assert.True(rocket == null);
        Assert.Equal(1, Game.Clones("boomExplo"));
        Assert.Equal(1, Game.Clones("MissileExplosion"));
    }

    [Fact]
    public void SlowingFieldBrakesBallsAndPickupsAndGoesAfterThirtySecondsWithNoBallInside()
    {
        Game.Start(50);
        GameObject field = Game.Copy(GM.instance.slowingField);
        Host.Frame(0.02f);
        GameObject ball = Game.Copy(TouchControl1.TC.ball);
        Rigidbody2D body = ball.GetComponent<Rigidbody2D>();
        body.velocity = new Vector2(2, 3);
        // Entering the field scales a ball's velocity by 0.2, so (2, 3) becomes (0.4, 0.6), and
        // leaving restores the original speed exactly.
        field.SendMessage("OnTriggerEnter2D", ball.GetComponent<Collider2D>());
        Assert.Equal(new Vector2(0.4f, 0.6f).ToString(), body.velocity.ToString());
        field.SendMessage("OnTriggerExit2D", ball.GetComponent<Collider2D>());
        Assert.Equal(new Vector2(2, 3).ToString(), body.velocity.ToString());

        // Power-up and coin pickups are braked the same way, −3 to −0.6, and restored on exit.
        foreach (GameObject prefab in new[] { Game.Find<GiftBox>().Powers[0], Game.Find<BirdScript>().PowerOrCoins[0] })
        {
            GameObject pickup = Game.Copy(prefab);
            Rigidbody2D pickupBody = pickup.GetComponent<Rigidbody2D>();
            pickupBody.velocity = new Vector2(0, -3);
            field.SendMessage("OnTriggerEnter2D", pickup.GetComponent<Collider2D>());
            Assert.Equal(-0.6f, pickupBody.velocity.y, 4);
            field.SendMessage("OnTriggerExit2D", pickup.GetComponent<Collider2D>());
            Assert.Equal(-3f, pickupBody.velocity.y, 4);
        }

        field.SendMessage("OnTriggerEnter2D", ball.GetComponent<Collider2D>());
        // Past 30 s, the field still waits while a ball is inside. It is removed on the frame
        // after that ball leaves.
        Host.Run(31f);
        Assert.True(field != null);
        field.SendMessage("OnTriggerExit2D", ball.GetComponent<Collider2D>());
        Host.Frame(0.02f);
        Assert.True(field == null);
    }

    [Fact]
    public void LostBallCostsALifeAndBringsBackTheLaunchButtonUnlessASpareIsLeft()
    {
        Game.Start(50);
        GM gm = GM.instance;
        Serve();
        // With a spare counted, losing it uses up the spare and costs a life (3 to 2). Play goes
        // on without the power canvas or the launch button.
        Destoryer.obj.ballCount = 1;
        GameObject spare = Game.Copy(TouchControl1.TC.ball1);
        Game.Hit(Destoryer.obj, spare);
        Assert.Equal(0, Destoryer.obj.ballCount);
        Assert.Equal(2, gm.lives);
        Assert.False(gm.PowerCanvas.enabled);
        Assert.True(TouchControl1.TC.play);
        Host.Run(4.1f);
        Assert.True(spare == null);
        Assert.False(LaunchButtonSrcipt.LBobj.gameObject.activeSelf);

        gm.fireBallPowerB2.SetActive(true);
        // Losing the last ball costs another life and stops play. It reopens the power canvas and
        // turns the greyed fireball button back into the usable one.
        Game.Hit(Destoryer.obj, GameObject.FindWithTag("Ball"));
        Assert.Equal(1, gm.lives);
        Assert.True(gm.PowerCanvas.enabled && gm.fireBallPowerB.activeSelf);
        Assert.False(TouchControl1.TC.play || gm.fireBallPowerB2.activeSelf);
        // The camera shakes on the next frame. Between 3.9 and 4.1 s later the launch button
        // returns with its animation and the camera is back at (0, 3, −10).
        Host.Frame(0.02f);
        Assert.NotEqual(new Vector3(0, 3, -10).ToString(), gm.MainCam.transform.position.ToString());
        Host.Run(3.9f);
        Assert.False(LaunchButtonSrcipt.LBobj.gameObject.activeSelf);
        Host.Run(0.2f);
        Assert.True(LaunchButtonSrcipt.LBobj.gameObject.activeSelf && LaunchButtonSrcipt.LBobj.LaunchBAnim.activeSelf);
        Assert.False(Destoryer.obj.destroyed);
        Assert.Equal(new Vector3(0, 3, -10).ToString(), gm.MainCam.transform.position.ToString());
    }

    [Fact]
    public void NoLivesLeftShowsGameOverAfterOneSecond()
    {
        Game.Start(50);
        GM gm = GM.instance;
        // Running 4 s first moves past the loading screen before the loss.
        Host.Run(4f);
        gm.lives = 1;
        // With one life left, the loss plays the game-over sound at once and closes the power
        // canvas. The game-over canvas follows between 0.9 and 1.1 s, with the lose sound.
        gm.loselives();
        Assert.Equal(1, Game.Clones("gameOverSound"));
        Assert.False(gm.PowerCanvas.enabled);
        Host.Run(0.9f);
        Assert.False(gm.GameOverCanvas.activeSelf);
        Host.Run(0.2f);
        Assert.True(gm.GameOverCanvas.activeSelf && gm.ActiveGOver.activeSelf);
        Assert.False(gm.MainCanvas.activeSelf || gm.WonnCanvas.activeSelf);
        Assert.Equal(1, Game.Clones("YouLoseSound"));
    }

    [Fact]
    public void LastBrickWinsWithBannerAndShowsScoreAndStarsAfterTwelveSeconds()
    {
        Game.Start(50);
        GM gm = GM.instance;
        string log = "";
        // Log output is captured so the test can check that the win writes a line containing
        // "Banner".
        Application.LogCallback onLog = (condition, stack, type) => log += condition;
        Application.logMessageReceived += onLog;
        gm.bricks = 1;
        gm.score = 79900;
        // The last brick adds its 100 points, taking 79900 to 80000. It starts the win music and
        // bonus, shows Destroy1 and stops rocket launching.
        gm.DestroyBricks();
        Application.logMessageReceived -= onLog;
        Assert.Contains("Banner", log);
        Assert.Equal(1, Game.Clones("WinMusic"));
        Assert.Equal(1, Game.Clones("LevelCompeletBonus"));
        Assert.Equal(0, Game.Clones("gameOverSound"));
        Assert.True(gm.Destroy1.activeSelf);
        Assert.False(gm.PowerCanvas.enabled || TouchControl1.TC.StartLaunching);
        // By 11.9 s the main music object is gone. The win canvas appears just after 12 s.
        Host.Run(11.9f);
        Assert.True(gm.MainSoundGame == null);
        Assert.False(gm.WonnCanvas.activeSelf);
        Host.Run(0.2f);
        Assert.True(gm.WonnCanvas.activeSelf && gm.BackGWon.activeSelf && gm.ContinueAnim.activeSelf);
        Assert.False(gm.MainCanvas.activeSelf);
        Assert.Equal("Score : 80000", gm.WonCanvasScore.text);
        // 80000 reaches the first two thresholds (40000, 80000) but not 100000.
        Assert.False(gm.BlackStar1.activeSelf || gm.BlackStar2.activeSelf);
        Assert.True(gm.BlackStar3.activeSelf);
    }

    [Fact]
    public void WinAndLossAreBothCheckedOnOneCall()
    {
        Game.Start(50);
        GM gm = GM.instance;
        gm.bricks = 1;
        gm.lives = 0;
        // A single DestroyBricks call with no bricks and no lives left runs both outcomes. The
        // game-over canvas shows by 1.1 s, and the win canvas replaces the view later, by about 12
        // s.
        gm.DestroyBricks();
        Assert.Equal(1, Game.Clones("WinMusic"));
        Assert.Equal(1, Game.Clones("gameOverSound"));
        Host.Run(1.1f);
        Assert.True(gm.GameOverCanvas.activeSelf);
        Host.Run(11f);
        Assert.True(gm.WonnCanvas.activeSelf);
    }

    [Fact]
    public void PauseHoldsTimeResumeGoesOnRestartReloadsAndLeaveGoesToTheWorld()
    {
        Game.Start(50);
        GM gm = GM.instance;
        gm.PauseMenuButton();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(gm.PauseMenuCanvas.activeSelf);
        // With timeScale at 0, 5 s of run time does not advance loading, so the main canvas stays
        // hidden until after resume.
        Host.Run(5f);
        Assert.False(gm.MainCanvas.activeSelf);
        gm.ResumeButton();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(gm.PauseMenuCanvas.activeSelf);
        Host.Run(4f);
        Assert.True(gm.MainCanvas.activeSelf);

        gm.PauseMenuButton();
        // Restart reloads the same index with a new GM.instance and sets timeScale back to 1.
        gm.RestartButton();
        Host.Run(0.04f);
        Assert.Equal(50, Game.Index);
        Assert.True(gm == null);
        Assert.True(GM.instance != null);
        Assert.Equal(1f, Time.timeScale);
    }

    [Theory]
    [InlineData(44, "TrialWorld")]
    [InlineData(50, "MagicalWorld")]
    [InlineData(89, "MagicalWorld")]
    [InlineData(3, "ToonWorld")]
    [InlineData(45, "TrialWorld")]
    public void LeavingALevelGoesBackToItsWorld(int level, string world)
    {
        Game.Start(level);
        GM gm = GM.instance;
        gm.PauseMenuButton();
        // Leaving restores timeScale to 1 before the next frame loads the world. Index 44 and 45
        // lead to the trial world, 50 and 89 to the magical world, and 3 to the toon world.
        gm.LoadMainMenu();
        Assert.Equal(1f, Time.timeScale);
        Host.Frame(0.02f);
        Assert.Equal(world, Game.Scene);
    }

    [Fact]
    public void CameraShakesForTheTimeGivenThenReturnsHome()
    {
        Game.Start(50);
        Camera cam = GM.instance.MainCam;
        string home = new Vector3(0, 3, -10).ToString();
        // The shake moves the camera off home on the next frame and has ended, with the camera
        // home again, by 1.1 s.
        GM.instance.ShakeCamerafun(0.1f, 0.5f);
        Host.Frame(0.02f);
        Assert.NotEqual(home, cam.transform.position.ToString());
        Host.Run(1.1f);
        Assert.Equal(home, cam.transform.position.ToString());

        // A CameraShake added by hand stays still until mouse button 0 is pressed, then shakes and
        // returns home the same way.
        CameraShake shake = cam.gameObject.AddComponent<CameraShake>();
        shake.MainCam = cam;
        Host.Frame(0.02f);
        Assert.Equal(home, cam.transform.position.ToString());
        Input.PressMouseButton(0);
        Host.Frame(0.02f);
        Assert.NotEqual(home, cam.transform.position.ToString());
        Host.Run(1.1f);
        Assert.Equal(home, cam.transform.position.ToString());
    }
}
