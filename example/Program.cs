using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts the game on the engine stand-in and plays one walk through, doing only the player's part
/// and the physics' collisions: loading screen, Menu, Play, Magical World, level 1, a fireball, the
/// serve, every brick hit, a coin caught, the win canvas, Save, and level 2 unlocked.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // Save files go to a folder of the example's own, emptied so every run starts afresh.
        string saves = Path.Combine(Path.GetTempPath(), "brick-breaker-example");
        if (Directory.Exists(saves))
        {
            Directory.Delete(saves, true);
        }
        Application.persistentDataPath = saves;
        UnityEngine.Random.InitState(1);
        Scenes.Install();
        Host.Start(0);

        Host.Run(0.5f);
        Step("loading text \"" + UnityEngine.Object.FindObjectOfType<LoadingScript>().LoadingText.text + "\"");
        Host.Run(5.6f);
        Step("main canvas shown: " + MenuScript.MenuControlor.MainCanvas.enabled);

        MenuScript.MenuControlor.StartGame();
        Host.Run(0.1f);
        Step("after Play");
        UnityEngine.Object.FindObjectOfType<SeasonSelectionScript>().MagicalWorldFun();
        Host.Run(0.1f);
        Step("level 1 locked: " + MagicalLoadSave.Mcontrol.Lock[0].activeSelf);
        UnityEngine.Object.FindObjectOfType<MagicalButtonSelection>().Button1();
        Host.Run(0.1f);
        Step("level started: \"" + GM.instance.LoadingText.text + "\"");
        Host.Run(4f);
        Level("loading over");

        GM.instance.FireBallFun();
        Level("fireball taken, " + PowerSaver.PowerControler.FireBalls + " left");
        LaunchButtonSrcipt launch = LaunchButtonSrcipt.LBobj;
        launch.OnPointerDown(new PointerEventData { pointerId = 1 });
        Host.Frame(0.02f);
        launch.OnPointerUp(new PointerEventData { pointerId = 1 });
        Host.Frame(0.02f);
        GameObject ball = GameObject.FindWithTag("FireBall");
        Level("served " + ball.name + ", launch button shown: " + launch.gameObject.activeSelf);

        Hit<DestroyByContactByBall>(ball, 1);
        Hit<DestroyByContactByBall1>(ball, 3);
        Hit<BirdScript>(ball, 3);
        Hit<GiftBox>(ball, 1);
        Hit<SnowMan>(ball, 3);
        Host.Frame(0.02f);
        GameObject coin = GameObject.FindWithTag("GoldCoin") ?? GameObject.FindWithTag("SilverCoin") ?? GameObject.FindWithTag("BrownzCoin");
        coin.SendMessage("OnTriggerEnter2D", GM.instance.paddle.GetComponent<Collider2D>());
        Host.Frame(0.02f);
        Level("caught a " + coin.tag);

        Host.Run(12.1f);
        GM gm = GM.instance;
        Level("win canvas \"" + gm.WonCanvasScore.text + "\", black stars left: "
            + (gm.BlackStar1.activeSelf ? "1 " : "") + (gm.BlackStar2.activeSelf ? "2 " : "") + (gm.BlackStar3.activeSelf ? "3" : ""));

        MagicalLoadSave.Mcontrol.Save();
        Host.Run(0.1f);
        MagicalLoadSave progress = MagicalLoadSave.Mcontrol;
        Step("level 1 locked: " + progress.Lock[0].activeSelf + ", level 2 button shown: " + progress.B2.activeSelf
            + ", stars: " + progress.Star1.activeSelf + " " + progress.Star2.activeSelf + " " + progress.Star3.activeSelf);
        Console.WriteLine(progress.B2.activeSelf ? "Level 2 unlocked." : "Level 2 still locked.");
    }

    /// <summary>Sends the ball's collisions to the first brick of kind T, as physics would.</summary>
    static void Hit<T>(GameObject ball, int hits) where T : MonoBehaviour
    {
        T brick = UnityEngine.Object.FindObjectOfType<T>();
        for (int i = 0; i < hits; i++)
        {
            brick.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(ball));
        }
        Level("hit " + typeof(T).Name + " " + hits + "x");
    }

    static void Step(string what)
    {
        Scene scene = SceneManager.GetActiveScene();
        Console.WriteLine("[" + scene.name + " #" + scene.buildIndex + ", " + Time.time.ToString("F2") + " s] " + what);
    }

    /// <summary>A step in a level: score, bricks left and which canvases show.</summary>
    static void Level(string what)
    {
        GM gm = GM.instance;
        Step(what + " | score " + gm.score + ", bricks " + gm.bricks + ", lives " + gm.lives + " | loading " + gm.LoadingCanvas.activeSelf
            + ", main " + gm.MainCanvas.activeSelf + ", power " + gm.PowerCanvas.enabled + ", won " + gm.WonnCanvas.activeSelf);
    }
}
