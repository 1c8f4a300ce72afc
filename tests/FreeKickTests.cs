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

        bool slowed = false;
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
        Assert.Equal(0f, s.Shoot.timer);
    }

    [Fact]
    public void ASwipeShorterThanAFifthOfTheScreenKicksNothing()
    {
        Scenes.FreeKick s = Scenes.BuildFreeKick();
        Host.Frame();
        Scenes.Swipe(new Vector2(540, 100), new Vector2(560, 300));
        Host.RunSeconds(1f);
        Assert.True(s.Ball.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(0, s.Score.TotalShootsStarted);
        Assert.False(s.Shoot.startTimer);
    }
}
