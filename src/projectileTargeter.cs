/*
 * Aims and launches a rigidbody projectile at targetPosition with a fixed launch speed. getBearing
 * solves the ballistic launch-angle equation from the horizontal and vertical offsets to the
 * target and picks the steep or shallow solution. It returns a rotation facing the target with
 * that pitch, or an all-zero quaternion when the speed cannot reach it. getBearing2 does nothing
 * again until CalcOnce is cleared; otherwise it adds the swipe offsets, makes the body
 * non-kinematic, sets its velocity, and moves and shows FinalTargetP at the target.
 */
using System;
using UnityEngine;
[Serializable]
public class projectileTargeter : MonoBehaviour
{
    public float gravity;
    public bool highTrajectory;
    public float initialVelocity;
    public Vector3 targetPosition;
    public float AngleYSwipe;
    public float AngleSwipeHeight;
    public bool CalcOnce;
    public GameObject FinalTargetP;
    public bool PowerShotBool2;
    public projectileTargeter() { this.gravity = -9.81f; }
    public virtual Quaternion getBearing()
    {
        Quaternion bearing;
        Vector3 d;
        float hDistance;
        float yDistance;
        float gravityTerm;
        float squareRoot;
        bool unreachable;
        int sign;
        float denominator;
        float thetaInDegrees;
        Vector3 angles;
        bearing = new Quaternion();
        d = this.targetPosition - this.transform.position;
        hDistance = Mathf.Sqrt(Mathf.Pow(d.x, 2f) + Mathf.Pow(d.z, 2f));
        // yDistance is positive when the target lies below the launcher.
        yDistance = -d.y;
        gravityTerm = this.gravity * (this.gravity * Mathf.Pow(hDistance, 2f) + 2 * yDistance * Mathf.Pow(this.initialVelocity, 2f));
        squareRoot = Mathf.Sqrt(Mathf.Pow(this.initialVelocity, 4f) - gravityTerm);
        // When the speed is too low for this distance and height, the radicand is negative, and
        // the NaN result marks the target unreachable.
        unreachable = float.IsNaN(squareRoot);
        if (!unreachable)
        {
            sign = -1;
            if (this.highTrajectory)
            {
                sign = 1;
            }
            denominator = (Mathf.Pow(this.initialVelocity, 2f) + sign * squareRoot) / (this.gravity * hDistance);
            // Because gravity is negative, the tangent comes out negative, and a negative Euler x
            // pitches forward upward in Unity; sign +1 gives the larger magnitude, so the steeper
            // arc.
            thetaInDegrees = Mathf.Rad2Deg * Mathf.Atan(denominator);
            bearing = Quaternion.LookRotation(d);
            angles = bearing.eulerAngles;
            angles.x = thetaInDegrees;
            bearing.eulerAngles = angles;
        }
        if (unreachable)
        {
            Debug.Log("The projectile velocity is too small to reach the target! Try increasing it");
        }
        return bearing;
    }
    // Launches the ball once per shot at initialVelocity: along the arc that reaches the target,
    // turned right by the swipe angle and raised by AngleSwipeHeight degrees. An unreachable target
    // falls back to aiming straight at it.
    public virtual void getBearing2()
    {
        Quaternion bearing;
        Vector3 angles;
        Rigidbody body;
        if (this.CalcOnce)
        {
            return;
        }
        this.CalcOnce = true;
        bearing = this.getBearing();
        // This all-zero value is what getBearing returns for an unreachable target.
        if (bearing.w == 0 && bearing.x == 0 && bearing.y == 0 && bearing.z == 0)
        {
            bearing = Quaternion.LookRotation(this.targetPosition - this.transform.position);
        }
        angles = bearing.eulerAngles;
        angles.y += this.AngleYSwipe;
        // Since negative pitch points up, subtracting here raises the aim.
        angles.x -= this.AngleSwipeHeight;
        bearing.eulerAngles = angles;
        body = this.GetComponent<Rigidbody>();
        body.isKinematic = false;
        body.velocity = bearing * Vector3.forward * this.initialVelocity;
        this.FinalTargetP.transform.position = this.targetPosition;
        this.FinalTargetP.SetActive(true);
    }
}
