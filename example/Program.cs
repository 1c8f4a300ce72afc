// The start of the program: plays Unity's part for a first launch of the main menu and one free
// kick, and prints what the screens show. Every value printed is computed by the game's classes.
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Host.Reset();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Scenes.MainMenu menu = Scenes.BuildMainMenu();
        // Three frames run before any text is read, so values the components write during their
        // first frames appear in the printout.
        Host.RunFrames(3);
        Console.WriteLine("Main menu, first launch");
        Console.WriteLine("  gold:       " + menu.Gold.GetComponent<UnityEngine.UI.Text>().text);
        Console.WriteLine("  money:      " + menu.Money.GetComponent<UnityEngine.UI.Text>().text);
        Console.WriteLine("  experience: " + menu.Exp.GetComponent<UnityEngine.UI.Text>().text);
        Console.WriteLine("  signed in:  " + menu.Gui.LoggedIN + " (login button shown: " + menu.LoginBtnGO.activeSelf + ")");

        // A second reset before the free-kick scene is built, so state left by the menu run is not
        // carried into the shot.
        Host.Reset();
        // ObscuredPrefs here stores a plain int in PlayerPrefs under the same key, so the
        // free-kick scripts read TotalPOWER as 100.
        ObscuredPrefs.SetInt("TotalPOWER", 100);
        // Set before BuildFreeKick, so any component that checks the active scene while waking
        // sees "FreeKick".
        UnityEngine.SceneManagement.SceneManager.SetActiveScene("FreeKick");
        Scenes.FreeKick kick = Scenes.BuildFreeKick();
        Host.Frame();
        Console.WriteLine("Free kick");
        Vector2 from = new Vector2(540f, 200f), to = new Vector2(700f, 1100f);
        Console.WriteLine("  swipe:          " + from + " -> " + to);
        // Swipe takes 8 frames with its default hold: one press frame, six held frames and one
        // release frame.
        Scenes.Swipe(from, to);
        // PlayerScript launches the ball only after KickDelayF of animation, so the ball stays
        // kinematic for a while; the loop stops once physics owns the ball, or after at most 600
        // extra frames.
        int waited = 0;
        while (kick.Ball.GetComponent<Rigidbody>().isKinematic && waited++ < 600) Host.Frame();
        Vector3 v = kick.Ball.GetComponent<Rigidbody>().velocity;
        Console.WriteLine("  launch velocity: " + v + " after the kick animation; launch speed " + kick.Targeter.initialVelocity.ToString("F2")
            + " (swipe speed " + kick.Swipe.SwipeSpeed.ToString("F2") + ", height " + kick.Swipe.SwipeHeight.ToString("F2") + ")");
        Console.WriteLine("  shots this round: " + kick.Score.Shoots_Started + ", shots in all: " + kick.Score.TotalShootsStarted);
        // Starts at the normal time scale of 1 and keeps the lowest scale seen during the flight.
        float slowest = 1f;
        int frames = 0;
        string hit = null;
        // The shot counts as running while ShootStartedBool is set; 2000 frames is only a cap on
        // the wait.
        while (kick.Swipe.ShootStartedBool && frames++ < 2000)
        {
            Host.Frame();
            slowest = Mathf.Min(slowest, Time.timeScale);
            // HitScript hides a target the moment the ball collides with it, so the first frame
            // GoalTarget0 is inactive is the hit; with MultiPlayer and ExtraMultiplier at 1 that
            // hit adds 25 points.
            if (hit == null && !kick.Score.GoalTargetsGO[0].activeSelf)
                hit = "the ball hit GoalTarget0 at " + kick.Ball.transform.position + ": it is hidden, score " + kick.Score.ScoreText.text
                    + ", hits of the ball " + kick.Ball.GetComponent<HitScript>().HitCounterInt;
        }
        Console.WriteLine("  " + (hit ?? "no target hit"));
        Console.WriteLine("  slow motion near the target: time scale " + slowest);
        // Ball_Max_Timer is the 4 s set in BuildFreeKick.
        Console.WriteLine("  next ball set up after " + kick.Shoot.Ball_Max_Timer + " s: " + !kick.Swipe.ShootStartedBool
            + " (aim marker shown: " + kick.FinalTarget.activeSelf + ", time scale " + Time.timeScale + ")");
        // TotalShootsHitted grows only when CalcShootHitted finds NewScoreInt above the count it
        // last saw.
        Console.WriteLine("  after the shot: score " + kick.Score.ScoreText.text + ", shots hit " + kick.Score.TotalShootsHitted
            + " of " + kick.Score.TotalShootsStarted + ", targets shown again: " + kick.Score.GoalTargetsGO[0].activeSelf);
        // One more second lets the next ball settle on its kick spot before its position and
        // velocity are read.
        Host.RunSeconds(1f);
        Console.WriteLine("  next ball one second later, before a swipe: at " + kick.Ball.transform.localPosition
            + " on its spot, velocity " + kick.Ball.GetComponent<Rigidbody>().velocity);
    }
}
