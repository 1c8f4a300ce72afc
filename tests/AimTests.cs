/*
 * Tests the aiming helpers: a trajectory that lays out markers and launches on key "1", a line
 * renderer that stops at the first collider, a bearing solver for low and high arcs, and a rain
 * script that turns particles into splashes. Each test builds its objects by hand, sets their
 * fields while the object is inactive, and then activates it so startup code sees the filled
 * fields. After that the test steps frames through Host and checks positions, velocities, logs or
 * spawned clones.
 */
using UnityEngine;
using Xunit;

public class AimTests : SceneTest
{
    [Fact]
    public void TrajectoryPlacesTwentyMarkersAndKeyOneLaunches()
    {
        GameObject marker = Host.Prefab("Marker");
        GameObject go = new GameObject("Trajectory");
        go.SetActive(false);
        go.transform.position = new Vector3(1, 2, 3);
        Trajectory t = go.AddComponent<Trajectory>();
        // The body is kinematic so nothing moves it before the launch, and the start point stays
        // (1, 2, 3).
        go.AddComponent<Rigidbody>().isKinematic = true;
        t.speed = 10;
        t.ShootAngle = 30 * Mathf.Deg2Rad;
        t.projectile = marker;
        t.EndPosGO = Scenes.Make("End").transform;
        t.EndPosGO.position = new Vector3(1, 2, 33);
        go.SetActive(true);
        Host.Frame();
        // The optimal direction is end minus start: (1, 2, 33) - (1, 2, 3) = (0, 0, 30).
        Assert.Equal(new Vector3(0, 0, 30), t.OptimalDirection);
        int count = 0;
        Vector3 second = Vector3.zero;
        // The marker found third is kept; FindAll's order is whatever GameObject.Find returns, not
        // trajectory order.
        foreach (GameObject o in FindAll("Marker(Clone)")) { if (count == 2) second = o.transform.position; count++; }
        Assert.Equal(20, count);
        Assert.Equal(1f, second.x, 3);
        // This matches 2 + 5t - 0.5 * 9.81 * t² at t = 2, with a vertical speed of 10 * sin 30° =
        // 5, so 2 + 10 - 19.62.
        Assert.Equal(2 + 10 - 19.62f, second.y, 3);
        // This is the forward part of the same t = 2 point: 3 + 10 * cos 30° * 2.
        Assert.Equal(3 + 20 * Mathf.Cos(t.ShootAngle), second.z, 3);

        Input.PressKey("1");
        Host.Frame();
        // The launch velocity is speed 10 split by the 30° angle: y = 10 * sin 30° = 5 and z = 10
        // * cos 30°, with no sideways part.
        Vector3 v = go.GetComponent<Rigidbody>().velocity;
        Assert.Equal(0f, v.x, 3);
        Assert.Equal(5f, v.y, 3);
        Assert.Equal(10 * Mathf.Cos(t.ShootAngle), v.z, 3);
    }

    /// <summary>
    /// GameObject.Find only sees active objects. Each found object is deactivated when the caller
    /// asks for the next one, so the loop visits every active match once and ends when none is
    /// left. As a side effect, all matches end up inactive.
    /// </summary>
    static System.Collections.Generic.IEnumerable<GameObject> FindAll(string name)
    {
        for (GameObject o = GameObject.Find(name); o != null; o = GameObject.Find(name))
        {
            yield return o;
            o.SetActive(false);
        }
    }

    [Fact]
    public void TrajectoryLineEndsAtTheFirstWallItMeets()
    {
        GameObject wall = Scenes.Make("Wall");
        wall.transform.position = new Vector3(0, 0, 10);
        // The box is 1.05 deep and centred at z = 10, so its near face is at 10 - 0.525 = 9.475,
        // the impact z checked below.
        wall.AddComponent<BoxCollider>().size = new Vector3(10, 10, 1.05f);
        GameObject go = new GameObject("Calc");
        go.SetActive(false);
        trajectoryCalculator calc = go.AddComponent<trajectoryCalculator>();
        calc.lineRendererToDrawTrajectory = go.AddComponent<LineRenderer>();
        calc.projectileVelocity = new Vector3(0, 5, 10);
        calc.endAtImpactPoint = true;
        go.SetActive(true);
        Host.Frame();
        RaycastHit hit = calc.calculateTrajectory();
        Assert.Same(wall.GetComponent<BoxCollider>(), hit.collider);
        Assert.Equal(9.475f, hit.point.z, 3);
        Assert.Equal(95, calc.lineRendererToDrawTrajectory.positionCount);

        calc.endAtImpactPoint = false;
        calc.calculateTrajectory();
        Assert.Equal(1000, calc.lineRendererToDrawTrajectory.positionCount);
        calc.lineRendererToDrawTrajectory = null;
        // With no line renderer, calculateTrajectory returns a hit with no collider and logs a
        // message instead of drawing.
        Assert.Null(calc.calculateTrajectory().collider);
        Assert.Contains("No line renderer specified in inspector to draw trajectory to!", Debug.logs);
    }

    [Fact]
    public void BearingAimsAtAReachableTargetAndIsZeroForAnUnreachableOne()
    {
        projectileTargeter aim = Scenes.Make("Ball").AddComponent<projectileTargeter>();
        aim.initialVelocity = 20;
        aim.targetPosition = new Vector3(0, 0, -20);
        Vector3 low = aim.getBearing().eulerAngles;
        aim.highTrajectory = true;
        Vector3 high = aim.getBearing().eulerAngles;
        // A yaw of 180° faces the target at negative z.
        Assert.Equal(180f, low.y, 2);
        Assert.Equal(360f - 14.66f, low.x, 1);
        // A negative pitch shows as 360 minus the angle; the low and high solutions, 14.66° and
        // 75.34°, add up to 90°.
        Assert.Equal(360f - 75.34f, high.x, 1);

        aim.initialVelocity = 5;
        Quaternion none = aim.getBearing();
        // An unreachable target gives a quaternion whose w and x are zero, not the identity, and a
        // logged warning.
        Assert.Equal(0f, none.w);
        Assert.Equal(0f, none.x);
        Assert.Contains("The projectile velocity is too small to reach the target! Try increasing it", Debug.logs);
    }

    [Fact]
    public void OverchargedParticlesBecomeSplashesThatVanish()
    {
        GameObject splash = Host.Prefab("Splash");
        GameObject rain = Scenes.Make("Rain");
        ParticleEmitter emitter = rain.AddComponent<ParticleEmitter>();
        emitter.maxEnergy = 1f;
        emitter.Emit(new Vector3(1, 0, 2), Vector3.zero, 0.5f);
        // Only this particle's energy of 2 exceeds maxEnergy 1; the 0.5 one stays.
        emitter.Emit(new Vector3(3, 0, 4), Vector3.zero, 2f);
        rain.AddComponent<SplashScript_Legacy>().splash = splash.transform;
        Host.Frame();
        // After one frame the over-energy particle is gone and a splash clone sits at its position
        // (3, 0, 4).
        Assert.Equal(1, emitter.particleCount);
        GameObject made = GameObject.Find("Splash(Clone)");
        Assert.Equal(new Vector3(3, 0, 4), made.transform.position);
        Host.RunSeconds(0.6f);
        // The splash clone is destroyed within 0.6 seconds, and the remaining particle is
        // untouched.
        Assert.False(made);
        Assert.Equal(1, emitter.particleCount);
    }
}
