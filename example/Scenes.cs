using Facebook.Unity.Example;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The engine's part of each scene: the build list, and a builder per scene that creates the
/// scene's objects with the game's scripts and sets their fields as the Inspector would. Sounds and
/// effects are blank placeholder prefabs.
/// </summary>
public static class Scenes
{
    /// <summary>Sets the build list and builds each scene as it becomes active.</summary>
    public static void Install()
    {
        string[] names = new string[90];
        names[0] = "Loading";
        names[1] = "SeasonSelectionWindow";
        names[2] = "TrialWorld";
        names[42] = "CreditScene";
        names[46] = "Menu";
        names[47] = "ToonWorld";
        names[48] = "FaceBookWindow";
        names[49] = "MagicalWorld";
        for (int level = 1; level <= 40; level++)
        {
            names[level + 49] = "MagicalLevel" + level;
            if (level <= 39)
            {
                names[level + 2] = "ToonLevel" + level;
            }
            if (level <= 3)
            {
                names[level + 42] = "TrialLevel" + level;
            }
        }
        Host.Scenes = names;
        SceneManager.sceneLoaded -= Build;
        SceneManager.sceneLoaded += Build;
    }

    static void Build(Scene scene, LoadSceneMode mode)
    {
        switch (scene.name)
        {
            case "Loading": Loading(); break;
            case "Menu": Menu(); break;
            case "SeasonSelectionWindow": SeasonSelectionWindow(); break;
            case "ToonWorld": ToonWorld(); break;
            case "MagicalWorld": MagicalWorld(); break;
            case "TrialWorld": TrialWorld(); break;
            case "CreditScene": new GameObject("Credits").AddComponent<CreditMenuScript>(); break;
            case "FaceBookWindow": FaceBookWindow(); break;
            default: Level(scene.buildIndex); break;
        }
    }

    public static LoadingScript Loading()
    {
        LoadingScript loading = new GameObject("Loading").AddComponent<LoadingScript>();
        loading.LoadingText = Label("LoadingText");
        return loading;
    }

    public static MenuScript Menu()
    {
        new GameObject("PowerSaver").AddComponent<PowerSaver>();
        PowerTextContainer texts = new GameObject("PowerTexts").AddComponent<PowerTextContainer>();
        texts.fireball = Label("FireBallText");
        texts.Addlive = Label("AddLiveText");
        texts.Bombardment = Label("BombardmentText");
        MenuScript menu = new GameObject("Menu").AddComponent<MenuScript>();
        menu.MainCanvas = Canvas("MainCanvas", true);
        menu.QuitWindow = Canvas("QuitWindow", true);
        menu.ShopCanvas = Canvas("ShopCanvas", true);
        menu.GiftCanvas = Canvas("GiftCanvas", true);
        menu.PlayAnim = Obj("PlayAnim", true);
        menu.RightBAnim = Obj("RightBAnim", false);
        menu.LeftBAnim = Obj("LeftBAnim", false);
        menu.CrossBAnim = Obj("CrossBAnim", true);
        menu.CryingBaby = Obj("CryingBaby", false);
        menu.ClickSound = Blank("ClickSound");
        return menu;
    }

    public static SeasonSelectionScript SeasonSelectionWindow()
    {
        SeasonSelectionScript season = new GameObject("SeasonSelection").AddComponent<SeasonSelectionScript>();
        season.ClickSound = Blank("ClickSound");
        return season;
    }

    public static void ToonWorld()
    {
        GameObject buttons = new GameObject("LevelButtons");
        buttons.AddComponent<ButtonSelection>().ClickSound = Blank("ClickSound");
        buttons.AddComponent<ButtonSelection1>().ClickSound = Blank("ClickSound");
        LevelList();
    }

    public static TrialButtonSelection TrialWorld()
    {
        TrialButtonSelection buttons = new GameObject("LevelButtons").AddComponent<TrialButtonSelection>();
        buttons.ClickSound = Blank("ClickSound");
        return buttons;
    }

    /// <summary>Level select of the Magical World: locks, next-level buttons and stars of levels 1 to 13.</summary>
    public static MagicalLoadSave MagicalWorld()
    {
        MagicalLoadSave progress = new GameObject("MagicalLoadSave").AddComponent<MagicalLoadSave>();
        progress.ClickSound = Blank("ClickSound");
        progress.Lock = new GameObject[12];
        for (int i = 0; i < progress.Lock.Length; i++)
        {
            progress.Lock[i] = Obj("Lock" + (i + 1), true);
        }
        for (int i = 1; i <= 39; i++)
        {
            typeof(MagicalLoadSave).GetField("Star" + i).SetValue(progress, Obj("Star" + i, false));
            if (i >= 2 && i <= 13)
            {
                typeof(MagicalLoadSave).GetField("B" + i).SetValue(progress, Obj("B" + i, false));
            }
        }
        new GameObject("LevelButtons").AddComponent<MagicalButtonSelection>().ClickSound = Blank("ClickSound");
        LevelList();
        return progress;
    }

    /// <summary>The scrolling list of level buttons, three pages wide.</summary>
    public static ScrollSnapRect LevelList()
    {
        GameObject list = new GameObject("LevelList");
        list.AddComponent<ScrollRect>();
        return list.AddComponent<ScrollSnapRect>();
    }

    public static void FaceBookWindow()
    {
        new GameObject("Back").AddComponent<FBbackButton>();
        GameObject menus = new GameObject("FacebookMenus");
        menus.AddComponent<AccessTokenMenu>();
        menus.AddComponent<AppEvents>();
        menus.AddComponent<AppLinks>();
    }

    /// <summary>
    /// A level: camera, power-up stock (the trial stock on 43 to 45), the manager with its canvases,
    /// the paddle and launch button, the catch zone and one brick of each kind, 11 hits in all.
    /// </summary>
    public static GM Level(int buildIndex)
    {
        GameObject click = Blank("ClickSound");
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 3, -10);
        Camera cam = camera.AddComponent<Camera>();

        if (buildIndex >= 43 && buildIndex <= 45)
        {
            new GameObject("TrialPowerSaver").AddComponent<TrialPowerSaver>();
        }
        else
        {
            PowerSaver saver = new GameObject("PowerSaver").AddComponent<PowerSaver>();
            saver.FireBallText = Label("FireBallText");
            saver.FireBallText2 = Label("FireBallText2");
            saver.AddtwolifepowerBText = Label("AddtwolifepowerBText");
            saver.AddtwolifepowerBText2 = Label("AddtwolifepowerBText2");
            saver.BumbardText = Label("BumbardText");
            saver.BumbardText2 = Label("BumbardText2");
        }
        new GameObject("Ads").AddComponent<GoogleMobileAdsDemoScript>();
        if (buildIndex >= 50)
        {
            new GameObject("MagicalLoadSave").AddComponent<MagicalLoadSave>().ClickSound = click;
        }

        GM gm = new GameObject("GM").AddComponent<GM>();
        gm.score1 = 40000;
        gm.score2 = 80000;
        gm.score3 = 100000;
        gm.bricks = 11;
        gm.PowerCanvas = Canvas("PowerCanvas", true);
        gm.BricksText = Label("BricksText");
        gm.ScoreText = Label("ScoreText");
        gm.LoadingText = Label("LoadingText");
        gm.WonCanvasScore = Label("WonCanvasScore");
        gm.MainSoundGame = Obj("MainSoundGame", true);
        gm.LoadingCanvas = Obj("LoadingCanvas", true);
        gm.MainCanvas = Obj("MainCanvas", false);
        gm.GameOverCanvas = Obj("GameOverCanvas", false);
        gm.PauseMenuCanvas = Obj("PauseMenuCanvas", false);
        gm.WonnCanvas = Obj("WonnCanvas", false);
        gm.BackGWon = Obj("BackGWon", false);
        gm.ContinueAnim = Obj("ContinueAnim", false);
        gm.ActiveGOver = Obj("ActiveGOver", false);
        gm.Destroy1 = Obj("Destroy1", false);
        gm.AddTwoLifePowerB = Obj("AddTwoLifePowerB", true);
        gm.AddTwoLifePowerB2 = Obj("AddTwoLifePowerB2", false);
        gm.fireBallPowerB = Obj("fireBallPowerB", true);
        gm.fireBallPowerB2 = Obj("fireBallPowerB2", false);
        gm.BumbardmentpowerB = Obj("BumbardmentpowerB", true);
        gm.BumbardmentpowerB2 = Obj("BumbardmentpowerB2", false);
        gm.BlackStar1 = Obj("BlackStar1", true);
        gm.BlackStar2 = Obj("BlackStar2", true);
        gm.BlackStar3 = Obj("BlackStar3", true);
        gm.BallIcon1 = Obj("BallIcon1", true);
        gm.BallIcon2 = Obj("BallIcon2", true);
        gm.BallIcon3 = Obj("BallIcon3", true);
        gm.BallIcon4 = Obj("BallIcon4", false);
        gm.BallIcon5 = Obj("BallIcon5", false);
        gm.gameOverSound = Blank("gameOverSound");
        gm.YouLoseSound = Blank("YouLoseSound");
        gm.WinMusic = Blank("WinMusic");
        gm.boomExplo = Blank("boomExplo");
        gm.deathParticles = Blank("deathParticles");
        gm.WonCanPar = Blank("WonCanPar");
        gm.CoinPickUpSound = Blank("CoinPickUpSound");
        gm.LevelCompeletBonus = Blank("LevelCompeletBonus");
        gm.ClickSound = click;
        gm.MainCam = cam;

        gm.slowingField = Host.Prefab("SlowingField");
        gm.slowingField.AddComponent<SlowDownScript>();
        GameObject hazard = Host.Prefab("Hazard");
        hazard.AddComponent<Rigidbody>();
        HazardScript falling = hazard.AddComponent<HazardScript>();
        falling.velo = new Vector3(0, -3, 0);
        falling.Expo = Blank("HazardExplosion");
        GameObject bombardment = Host.Prefab("HazadiousBumbardment");
        HazardBumbardment hazards = bombardment.AddComponent<HazardBumbardment>();
        hazards.hazards = new[] { hazard };
        hazards.hazardCount = 5;
        hazards.startWait = 1;
        hazards.spawnWait = 0.5f;
        hazards.Backgorundbox = Blank("Backgorundbox");
        gm.HazadiousBumbardment = bombardment;

        GameObject paddle = new GameObject("Paddle");
        paddle.tag = "Player";
        paddle.AddComponent<Rigidbody2D>();
        paddle.AddComponent<Collider2D>();
        paddle.AddComponent<Renderer>().bounds = new Bounds(Vector3.zero, new Vector3(1.5f, 0.3f, 0));
        gm.paddle = paddle;
        TouchControl1 control = paddle.AddComponent<TouchControl1>();
        control.cam = cam;
        control.HeartAttack = Blank("HeartAttack");
        control.ShieldAnim = Obj("ShieldAnim", false);
        control.Shield = Obj("Shield", true);
        control.leftImg = Obj("leftImg", false);
        control.right = Obj("right", false);
        control.center = Obj("center", true);
        control.BallTranseform = Obj("BallSpawn", true).transform;
        control.BallTranseform.position = new Vector3(0, 0.5f, 0);
        control.calculator = Obj("calculator", true);
        control.calculator.transform.position = new Vector3(-4, 0, 0);
        control.rcalculator = Obj("rcalculator", true);
        control.rcalculator.transform.position = new Vector3(4, 0, 0);
        control.ball = Body("Ball", "Ball");
        control.ball1 = Body("Ball1", "Ball1");
        control.ball2 = Body("Ball2", "Ball2");
        control.ball3 = Body("Ball3", "Ball3");
        control.FireBball = Body("FireBall", "FireBall");
        GameObject rocket = Body("Rocket", "Missiles");
        rocket.AddComponent<RocketLauncher>();
        rocket.AddComponent<MissileScript>().boomExplo = Blank("MissileExplosion");
        control.Rocket = rocket;

        LaunchButtonSrcipt launch = new GameObject("LaunchButton").AddComponent<LaunchButtonSrcipt>();
        launch.hatController = control;
        launch.LaunchBAnim = Obj("LaunchBAnim", true);
        control.FirepadObject = launch;

        GameObject catchZone = new GameObject("CatchZone");
        catchZone.tag = "Destroyer";
        catchZone.AddComponent<Collider2D>();
        catchZone.AddComponent<Destoryer>().screamSound = Blank("screamSound");

        GameObject[] coins = { Pickup<GravityScript>("GoldCoin"), Pickup<GravityScript>("SilverCoin"), Pickup<GravityScript>("BrownzCoin") };
        GameObject[] powers = { Pickup<PowerUp>("MissilePowerUp"), Pickup<PowerUp>("ThreeB"), Pickup<PowerUp>("SlowingPowerUp") };

        DestroyByContactByBall brick = Brick<DestroyByContactByBall>("Brick", -3);
        brick.Explosition = Blank("Explosition");
        brick.Sound = Blank("Sound");
        brick.PowerOrCoins = coins;
        DestroyByContactByBall1 vase = Brick<DestroyByContactByBall1>("Vase", -1.5f);
        vase.Sound = Blank("Sound");
        vase.Explosition = Blank("Explosition");
        vase.LastExplosition = Blank("LastExplosition");
        vase.VasAnim = Obj("VasAnim", false);
        vase.Hit0 = Obj("Hit0", true);
        vase.Hit1 = Obj("Hit1", false);
        vase.Hit2 = Obj("Hit2", false);
        vase.PowerOrCoins = coins;
        BirdScript bird = Brick<BirdScript>("Bird", 0);
        bird.Explosition = Blank("Explosition");
        bird.Sound = Blank("Sound");
        bird.PowerOrCoins = coins;
        GiftBox gift = Brick<GiftBox>("GiftBox", 1.5f);
        gift.Explo = Blank("Explo");
        gift.Powers = powers;
        SnowMan snowMan = Brick<SnowMan>("SnowMan", 3);
        snowMan.gameObject.AddComponent<Animator>();
        snowMan.Box = Pickup<GravityScript>("BombBox");
        snowMan.BoxSpwanPosition = Obj("BoxSpwanPosition", true);
        snowMan.BoxSpwanPosition.transform.position = new Vector3(3, 7, 0);
        snowMan.Sound = Blank("Sound");
        snowMan.Explo = Blank("Explo");
        snowMan.PowerOrCoins = coins;
        return gm;
    }

    static T Brick<T>(string name, float x) where T : MonoBehaviour, new()
    {
        GameObject brick = new GameObject(name);
        brick.AddComponent<Collider2D>();
        brick.transform.position = new Vector3(x, 8, 0);
        return brick.AddComponent<T>();
    }

    static GameObject Pickup<T>(string tag) where T : MonoBehaviour, new()
    {
        GameObject pickup = Body(tag, tag);
        pickup.AddComponent<T>();
        return pickup;
    }

    /// <summary>A prefab with a body and a collider, as balls, pickups and rockets have.</summary>
    static GameObject Body(string name, string tag)
    {
        GameObject prefab = Host.Prefab(name, tag);
        prefab.AddComponent<Rigidbody2D>();
        prefab.AddComponent<Collider2D>();
        return prefab;
    }

    /// <summary>A blank placeholder prefab for a sound or an effect.</summary>
    static GameObject Blank(string name)
    {
        return Host.Prefab(name);
    }

    static GameObject Obj(string name, bool active)
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        return go;
    }

    static Text Label(string name)
    {
        return new GameObject(name).AddComponent<Text>();
    }

    static Canvas Canvas(string name, bool enabled)
    {
        Canvas canvas = new GameObject(name).AddComponent<Canvas>();
        canvas.enabled = enabled;
        return canvas;
    }
}
