/*
 * These tests attach obstacle and control components to bare GameObjects inside a running scene
 * and follow their motion over simulated time. Point makes an empty transform at a given x for use
 * as a waypoint.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class ObstacleTests
{
    static Transform Point(float x)
    {
        GameObject point = new GameObject("Point");
        point.transform.position = new Vector3(x, 0, 0);
        return point.transform;
    }

    [Fact]
    public void JoystickMovesThePaddleClampedAndABounceSendsTheBallUp()
    {
        Game.Start(50);
        GameObject stick = new GameObject("Stick");
        // The stick's centre is at (360, 200), so pointer positions below are read relative to it.
        stick.transform.position = new Vector3(360, 200, 0);
        NewJoyStick joystick = stick.AddComponent<NewJoyStick>();
        GameObject paddle = new GameObject("JoyPaddle");
        PlayerMove move = paddle.AddComponent<PlayerMove>();
        move.joystick = joystick;
        move.rend = paddle.AddComponent<Renderer>();
        Host.Frame(0.02f);
        Assert.Equal(0f, paddle.transform.position.x);

        // A pointer 50 pixels right of the centre moves the paddle by 0.05 in one frame.
        joystick.OnPointerDown(new PointerEventData { position = new Vector2(410, 200) });
        Host.Frame(0.02f);
        Assert.Equal(0.05f, paddle.transform.position.x, 4);
        joystick.OnDrag(new PointerEventData { position = new Vector2(0, 200) });
        // Dragging far left holds the paddle at the clamp −(2.8125 − 0.5) = −2.3125.
        Host.Run(1f);
        Assert.Equal(-(2.8125f - 0.5f), paddle.transform.position.x, 4);
        // Letting go zeroes the stick's output, and the paddle stays where it was.
        joystick.OnPointerUp(new PointerEventData());
        Host.Frame(0.02f);
        Assert.Equal(0f, joystick.Horizontal());
        Assert.Equal(-2.3125f, paddle.transform.position.x, 4);

        GameObject ball = Game.Copy(TouchControl1.TC.ball);
        ball.GetComponent<Rigidbody2D>().velocity = new Vector2(3, -4);
        // The bounce drops the sideways part of (3, −4) and sends the ball straight up at 2.4.
        Game.Hit(move, ball);
        Assert.Equal(new Vector2(0, 2.4f).ToString(), ball.GetComponent<Rigidbody2D>().velocity.ToString());
    }

    [Fact]
    public void ObstaclesLoopSwingAndSpinAndEffectsRemoveThemselves()
    {
        Game.Start(42);
        PathFollowingScript follower = new GameObject("Follower").AddComponent<PathFollowingScript>();
        // The follower runs between waypoints at x 0 and x 2, and the snowman reuses the same path
        // at speed 2.
        follower.Path = new[] { Point(0), Point(2) };
        follower.ReachDistance = 0.1f;
        SnowManPFS snowMan = new GameObject("SnowMan").AddComponent<SnowManPFS>();
        snowMan.Path = follower.Path;
        snowMan.Speed = 2;
        Pendulim pendulum = new GameObject("Pendulum").AddComponent<Pendulim>();
        RotateProjectile spinner = new GameObject("Spinner").AddComponent<RotateProjectile>();
        DestroyByTime effect = new GameObject("Effect").AddComponent<DestroyByTime>();

        Host.Frame(0.02f);
        // After one frame the follower is heading for point 1, and the snowman is flipped so that
        // its right axis points along −x.
        Assert.Equal(1, follower.currentPoint);
        Assert.Equal(-1f, (snowMan.transform.rotation * Vector3.right).x, 4);
        Host.Run(1.1f);
        // By 1.1 s later the follower has turned back toward point 0 and the snowman faces +x
        // again. 0.4 s after that the follower is mid-path.
        Assert.Equal(0, follower.currentPoint);
        Assert.Equal(1f, (snowMan.transform.rotation * Vector3.right).x, 4);
        Host.Run(0.4f);
        Assert.InRange(follower.transform.position.x, 0.5f, 1.5f);

        // The pendulum's x tracks 4 × sin of scene time.
        Assert.Equal(4 * Mathf.Sin(Time.time), pendulum.transform.position.x, 3);
        Vector3 spun = spinner.transform.rotation * Vector3.right;
        // It has spun since the frame after the scene's first one.
        Assert.Equal(40 * (Time.time - 0.02f) * System.Math.PI / 180, System.Math.Atan2(spun.y, spun.x), 3);

        // The effect is still there at about 1.5 s of scene time and gone by about 2.1 s.
        Assert.True(effect != null);
        Host.Run(0.6f);
        Assert.True(effect == null);
    }
}
