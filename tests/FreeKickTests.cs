/*
 * Tests the free-kick flow from swipe to next ball. A swipe starts the shoot animation, and after
 * a delay the ball is released with a speed built from swipe speed, power and power-shot factors.
 * Dragging the mouse during flight curves it until its second box hit. Slow motion, goal targets
 * and scoring run while the shot lasts, then everything resets and the ball returns to its spot.
 * Short swipes are rejected, and swipe timing starts from each swipe's own press.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class FreeKickTests : SceneTest
{
    [Fact]
    public void SwipeKicksTheBallFromTheSwipeAndPowerThenSetsUpTheNextBall()
    {
        ObscuredPrefs.SetInt("TotalPOWER", 100);
        Scenes.FreeKick s = Scenes.BuildFreeKick();
        Host.Frame();
        Scenes.Swipe(new Vector2(540, 200), new Vector2(540, 1100));
        Assert.Equal("Shoot", s.Player.GetComponent<Animator>().currentState);
        // Until the delayed kick, the ball is kinematic so only the animation moves the player.
        Assert.True(s.Ball.GetComponent<Rigidbody>().isKinematic);

        Host.RunSeconds(0.35f);
        float expected = 15 + s.Swipe.SwipeSpeed + 1.3f;
        Assert.Equal(expected, s.Targeter.initialVelocity, 3);
        Rigidbody body = s.Ball.GetComponent<Rigidbody>();
        Assert.False(body.isKinematic);
        Assert.True(body.velocity.z < -10 && body.velocity.y > 0);
        Assert.Equal(1, s.Score.Shoots_Started);
        Assert.Equal(1, s.Score.TotalShootsStarted);
        Assert.True(s.FinalTarget.activeSelf);

        float sideways = body.velocity.x;
        Input.PressMouse(0, new Vector2(540, 900));
        Host.Frame();
        Input.mousePosition = new Vector2(300, 900);
        Host.RunFrames(10);
        // Dragging the mouse left during flight pushes the ball's sideways velocity up.
        Assert.True(body.velocity.x > sideways + 0.1f);

        bool slowed = false;
        // Frames run until the shot ends, capped at 600, while watching for the 0.625 slow-motion
        // time scale.
        for (int i = 0; i < 600 && s.Swipe.ShootStartedBool; i++)
        {
            Host.Frame();
            slowed |= Time.timeScale == 0.625f;
        }
        Assert.True(slowed);
        Assert.False(s.Swipe.ShootStartedBool);
        Assert.False(s.Line.activeSelf);
        Assert.False(s.FinalTarget.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        // The end of a shot restores time scale 1, hides the line and targets, and zeroes the
        // shoot timer.
        Assert.Equal(0f, s.Shoot.timer);
        Assert.False(s.MainTarget.activeSelf);
        Assert.True(s.Score.GoalTargetsGO[1].activeSelf);

        Host.RunSeconds(1f);
        // The ball returns to a fixed local spot and stops, ready for the next swipe.
        Assert.True((s.Ball.transform.localPosition - new Vector3(0.497f, 0.124f, 0.77f)).magnitude < 1e-4f);
        Assert.Equal(0f, body.velocity.magnitude);
        Scenes.Swipe(new Vector2(540, 200), new Vector2(540, 1100));
        Host.RunSeconds(0.35f);
        Assert.True(body.velocity.z < -10 && body.velocity.y > 0);

        s.Score.ScoreInt = 75;
        GameObject points = Scenes.Make("Points");
        points.AddComponent<SendPointsBack>().GameLogicGO = s.Logic;
        points.GetComponent<SendPointsBack>().AddPoints();
        // AddPoints shows the score already held by the game logic.
        Assert.Equal("75", s.Score.ScoreText.text);
    }

    [Fact]
    public void ABallThatHitsAShownGoalTargetHidesItAndScores()
    {
        Scenes.FreeKick s = Scenes.BuildFreeKick();
        Host.Frame();
        s.Score.MultiPlayer = 2;
        s.Score.ExtraMultiplier = 3;
        Scenes.Swipe(new Vector2(540, 200), new Vector2(700, 1100));
        Host.RunSeconds(1.5f);
        Assert.False(s.Score.GoalTargetsGO[0].activeSelf);
        Assert.True(s.Score.GoalTargetsGO[1].activeSelf);
        Assert.Equal(1, s.Score.NewScoreInt);
        // A hit scores 150 with MultiPlayer 2 and ExtraMultiplier 3 applied.
        Assert.Equal(150, s.Score.ScoreInt);
        Assert.Equal("150", s.Score.ScoreText.text);
        for (int i = 0; i < 600 && s.Swipe.ShootStartedBool; i++) Host.Frame();
        Assert.Equal(1, s.Score.TotalShootsHitted);
        Assert.True(s.Score.GoalTargetsGO[0].activeSelf);
    }

    [Fact]
    public void TheBallCountsEachBoxItEntersAndCurvesOnlyUntilItsSecondHit()
    {
        Scenes.FreeKick s = Scenes.BuildFreeKick();
        GameObject wall = Scenes.Make("WallBox"), net = Scenes.Make("NetBox");
        wall.transform.position = new Vector3(0, 1, -5);
        wall.AddComponent<BoxCollider>().size = new Vector3(6, 6, 0.5f);
        net.transform.position = new Vector3(0, 1, -13.5f);
        net.AddComponent<BoxCollider>().size = new Vector3(20, 10, 1);
        Host.Frame();
        Scenes.Swipe(new Vector2(540, 200), new Vector2(540, 1100));
        HitScript hits = s.Ball.GetComponent<HitScript>();
        while (s.Ball.transform.position.z > -6) Host.Frame();
        Assert.Equal(1, hits.HitCounterInt);
        while (s.Ball.transform.position.z > -14) Host.Frame();
        Assert.Equal(2, hits.HitCounterInt);
        // Entering boxes counts hits but scores nothing.
        Assert.Equal(0, s.Score.ScoreInt);

        Rigidbody body = s.Ball.GetComponent<Rigidbody>();
        float sideways = body.velocity.x;
        Input.PressMouse(0, new Vector2(540, 900));
        Host.Frame();
        Input.mousePosition = new Vector2(300, 900);
        Host.RunFrames(10);
        // After the second hit, dragging no longer changes the sideways velocity.
        Assert.Equal(sideways, body.velocity.x);
    }

    [Fact]
    public void APowerShotFliesFasterAndTheMovableTargetGetsAMultiplier()
    {
        Scenes.FreeKick s = Scenes.BuildFreeKick();
        Host.Frame();
        s.Shoot.PowerShotBool = true;
        s.Shoot.ActivateMovableTargetBool = true;
        s.Score.NewScoreInt = 2;
        s.Shoot.StartNewBall();
        // StartNewBall with PowerShotBool set shows the glow and passes the flag to the targeter
        // and the shoot sound.
        Assert.True(s.Glow.activeSelf && s.Targeter.PowerShotBool2);
        Assert.True(s.Player.GetComponent<ShootSoundScript>().PowerShotBool);
        Assert.InRange(s.Movable.GetComponent<MultiplierScript>().MultiplierInt, 2, 5);
        Assert.True(s.Movable.activeSelf);
        // StartNewBall raised TotalShootsHitted to 1, while StartNewBallDelay leaves it unchanged.
        Assert.Equal(1, s.Score.TotalShootsHitted);
        s.Shoot.StartNewBallDelay();
        Assert.Equal(1, s.Score.TotalShootsHitted);
        Assert.InRange(s.Spot.transform.localPosition.x, 0f, 2f);
        // Exactly one obstacle is active after the new ball is set up.
        Assert.Single(System.Array.FindAll(s.Logic.GetComponent<ObsticlesScript>().ObsticlesGO, o => o.activeSelf));

        Scenes.Swipe(new Vector2(540, 200), new Vector2(540, 1100));
        Host.RunSeconds(0.35f);
        // A power shot multiplies the base speed of 15 plus swipe speed by 1.5, and the flag is
        // cleared after the kick.
        Assert.Equal((15 + s.Swipe.SwipeSpeed) * 1.5f, s.Targeter.initialVelocity, 3);
        Assert.False(s.Shoot.PowerShotBool);
        Assert.Equal(1.25f, s.Player.GetComponent<Animator>().GetFloat("Speed"));
    }

    [Fact]
    public void ASwipeShorterThanAFifthOfTheScreenKicksNothingAndTheNextIsTimedFromItsOwnPress()
    {
        Scenes.FreeKick s = Scenes.BuildFreeKick();
        Host.Frame();
        // Both swipes cover too little of the screen height, so neither kicks, counts a shot or
        // starts the timer.
        Scenes.Swipe(new Vector2(540, 100), new Vector2(560, 300));
        Scenes.Swipe(new Vector2(540, 1500), new Vector2(560, 1600));
        Host.RunSeconds(1f);
        Assert.True(s.Ball.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(0, s.Score.TotalShootsStarted);
        Assert.False(s.Shoot.startTimer);

        Scenes.Swipe(new Vector2(540, 300), new Vector2(540, 1300));
        Assert.True(s.Shoot.startTimer);
        // The swipe speed is timed from this swipe's own press, not from the rejected swipes
        // before it.
        Assert.Equal(0.45f - 8f / 60f, s.Swipe.SwipeSpeed, 4);
    }
}
