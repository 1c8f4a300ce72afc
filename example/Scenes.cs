// Plays the part of Unity's scene files: builds the objects of a scene from the game's classes and
// sets the fields that the editor would set. It adds no game logic.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// SetParent with worldPositionStays false keeps the child's local transform, so local
    /// positions set later are relative to the parent; the active flag is applied last.
    /// </summary>
    public static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject o = new GameObject(name);
        if (parent != null) o.transform.SetParent(parent.transform, false);
        o.SetActive(active);
        return o;
    }

    public static Text MakeText(string name, GameObject parent = null)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    /// <summary>The main menu: wallet and experience displays, the first-launch grants, sign-in.</summary>
    public class MainMenu
    {
        public GlobalGoldScript Gold;
        public globalMoney Money;
        public GlobalExpScript Exp;
        public MainGui Gui;
        public LoadLevel Loader;
        public GameObject LoginBtnGO;
    }

    /// <summary>
    /// Each wallet or experience script shares its object with a Text, because Program reads the
    /// shown value through GetComponent&lt;Text&gt; on that object.
    /// </summary>
    public static MainMenu BuildMainMenu()
    {
        MainMenu m = new MainMenu();
        m.Gold = Make("GlobalGold").AddComponent<GlobalGoldScript>();
        m.Gold.gameObject.AddComponent<Text>();
        m.Money = Make("GlobalMoney").AddComponent<globalMoney>();
        m.Money.gameObject.AddComponent<Text>();
        m.Exp = Make("GlobalExp").AddComponent<GlobalExpScript>();
        m.Exp.gameObject.AddComponent<Text>();
        FirstTimeGameStart first = Make("FirstTime").AddComponent<FirstTimeGameStart>();
        first.GlobalGoldGO = m.Gold.gameObject;
        first.GlobalMoneyGO = m.Money.gameObject;
        m.Loader = Make("LoadLevel").AddComponent<LoadLevel>();
        m.LoginBtnGO = Make("LoginBtn");
        // MainGui's object starts inactive, so its Awake and OnEnable run only after every field
        // below is assigned and the object is switched on.
        GameObject gui = new GameObject("MainGui");
        gui.SetActive(false);
        m.Gui = gui.AddComponent<MainGui>();
        m.Gui.G_Play_Image = Make("G_Play_Image", null, false).AddComponent<Image>();
        m.Gui.LoginBtnGO = m.LoginBtnGO;
        m.Gui.LoadLeveGO = m.Loader.gameObject;
        m.Gui.InfoText1 = MakeText("Info1");
        m.Gui.InfoText2 = MakeText("Info2");
        m.Gui.InfoText3 = MakeText("Info3");
        gui.SetActive(true);
        return m;
    }

    /// <summary>The free-kick scene: the game logic, the ball on its kick spot, the kicker, the
    /// keeper, the goal's targets (two boxes in the top corners) and the camera.</summary>
    public class FreeKick
    {
        public GameObject Logic, Ball, Spot, Camera, Target, FinalTarget, GoalKeeper, Glow, Movable, MainTarget;
        public ShootScript Shoot;
        public MouseSwipe Swipe;
        public StartScript Score;
        public projectileTargeter Targeter;
        public PlayerScript Player;
        public CheckBall Check;
        public GameObject Line;
    }

    public static FreeKick BuildFreeKick()
    {
        FreeKick s = new FreeKick();
        // GameLogic also stays inactive until all its components are wired, and is switched on as
        // the last step.
        s.Logic = new GameObject("GameLogic");
        s.Logic.SetActive(false);
        s.Spot = Make("SpawnSpot");
        // MinPos stays zero, so CalcRandomSpawnPos puts the spot at x from 0 to 2, y 0 and z from
        // 0 to 1.
        s.Spot.AddComponent<RandomSpawnPosition>().MaxPos = new Vector3(2f, 0f, 1f);
        s.Ball = Make("Ball", s.Spot);
        // The ball is a child of the spot, so it moves with every new spawn position.
        s.Ball.transform.localPosition = new Vector3(0.497f, 0.124f, 0.77f);
        // The ball stays kinematic until the kick; Program waits for this flag to clear.
        s.Ball.AddComponent<Rigidbody>().isKinematic = true;
        s.Ball.AddComponent<TrailRenderer>();
        s.Ball.AddComponent<HitScript>();
        s.Targeter = s.Ball.AddComponent<projectileTargeter>();
        s.Targeter.targetPosition = new Vector3(0f, 1.2f, -12f);
        // The aim marker starts hidden; the targeter holds it as FinalTargetP.
        s.FinalTarget = Make("FinalTargetPoint", null, false);
        s.Targeter.FinalTargetP = s.FinalTarget;
        GameObject visualBall = Make("VisualBall", s.Ball);
        visualBall.AddComponent<Animator>();
        s.Target = Make("TargetGO2");
        s.Target.transform.position = new Vector3(0f, 1.2f, -11f);
        s.Camera = Make("Camera");
        s.Camera.transform.position = new Vector3(0f, 2f, 4f);
        // ReplayCams stores the camera-to-ball offset when it starts and keeps that offset while
        // following.
        s.Camera.AddComponent<ReplayCams>().BallGO = s.Ball;
        s.GoalKeeper = Make("GoalKeeper");
        s.GoalKeeper.AddComponent<RootMotion.FinalIK.BipedIK>();
        s.GoalKeeper.AddComponent<Animator>();
        s.Glow = Make("Glow", null, false);
        s.MainTarget = Make("MainTarget");
        s.Movable = Make("MovableTarget", null, false);
        // The multiplier label sits under the hidden movable target; CreateRandomMultiplier writes
        // "x2" to "x5" into it and shows the target.
        s.Movable.AddComponent<MultiplierScript>().MultiplierText = MakeText("MultiplierText", s.Movable);
        s.Line = Make("Line");
        s.Line.transform.position = new Vector3(0f, 0f, -5f);

        List<GameObject> chars = new List<GameObject>();
        // Two kickers stand under the spot; PlayerScript is added to them further down, once
        // ShootScript exists to be referenced.
        for (int i = 0; i < 2; i++)
        {
            GameObject player = Make("Player" + i, s.Spot);
            player.AddComponent<Animator>();
            player.AddComponent<ShootSoundScript>();
            chars.Add(player);
        }

        s.Shoot = s.Logic.AddComponent<ShootScript>();
        s.Swipe = s.Logic.AddComponent<MouseSwipe>();
        s.Score = s.Logic.AddComponent<StartScript>();
        // CreateObsticle2 shows one of these two at random and hides the other.
        s.Logic.AddComponent<ObsticlesScript>().ObsticlesGO = new[] { Make("Wall"), Make("Barrels") };
        s.Score.ScoreText = MakeText("ScoreText");
        // HitScript reads GoalTargetsGO and the score fields through this reference on every
        // collision.
        s.Ball.GetComponent<HitScript>().StartScript_Script = s.Score;
        s.Score.GoalTargetsGO = new[] { Make("GoalTarget0"), Make("GoalTarget1") };
        for (int i = 0; i < 2; i++)
        {
            // GoalTarget0 sits at x -1.8 and GoalTarget1 at x 1.8, both at height 1.9 on the goal
            // line at z -12, each a 1 × 1 × 0.2 box.
            s.Score.GoalTargetsGO[i].transform.position = new Vector3(i == 0 ? -1.8f : 1.8f, 1.9f, -12f);
            s.Score.GoalTargetsGO[i].AddComponent<BoxCollider>().size = new Vector3(1f, 1f, 0.2f);
        }
        s.Score.ExtraBorderGO = Make("ExtraBorder", null, false);
        s.Score.GameOverGO = Make("GameOver", null, false);
        s.Swipe.Ball = s.Ball;
        s.Check = s.Logic.AddComponent<CheckBall>();
        s.Check.BallGO = s.Ball;
        s.Check.LineGO = s.Line;
        s.Check.TargetGO = s.Target;
        foreach (GameObject player in chars) player.AddComponent<PlayerScript>().ShootScriptGO = s.Shoot;
        // Player exposes the first kicker.
        s.Player = chars[0].GetComponent<PlayerScript>();

        ShootScript shoot = s.Shoot;
        shoot.StartScript_Script = s.Score;
        shoot.Ball = s.Ball;
        shoot.BallGO = s.Ball;
        shoot.ProjecTileTarget = s.Targeter;
        shoot.MouseSwipeScript = s.Swipe;
        shoot.AllAvaibleChars = chars;
        shoot.VisualBallGO = visualBall;
        shoot.CamGO = s.Camera;
        shoot.SwipeBonusSpeed = 1f;
        shoot.SwipeBonusHeight = 1f;
        shoot.TargetGO2 = s.Target;
        shoot.GoalTriggerGO = Make("GoalTrigger");
        shoot.RandomSpawnGO = s.Spot;
        shoot.GlowGameObject = s.Glow;
        shoot.AreasGO = Make("Areas");
        shoot.GoalKeeperGO = s.GoalKeeper;
        shoot.MainTargetGO = s.MainTarget;
        shoot.MovableGO = s.Movable;
        // Once a shot starts, ShootScript ends it after 4 seconds.
        shoot.Ball_Max_Timer = 4f;
        // Activating GameLogic now lets every component on it wake with its references already
        // set.
        s.Logic.SetActive(true);
        return s;
    }

    /// <summary>A mouse swipe as a player makes it: press, hold for a few frames, release.</summary>
    public static void Swipe(Vector2 from, Vector2 to, int heldFrames = 6)
    {
        Input.PressMouse(0, from);
        Host.Frame();
        Host.RunFrames(heldFrames);
        Input.ReleaseMouse(0, to);
        Host.Frame();
    }
}
