using System;
using UnityEngine;
[Serializable]
public class projectileTargeter : MonoBehaviour
{
    public float gravity;
    public bool highTrajectory;
    public float initialVelocity;
    public Vector3 targetPosition;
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
        UnityEngine.Vector3 temp_vector;
        bearing = new Quaternion();
        d = this.targetPosition - this.transform.position;
        hDistance = Mathf.Sqrt(Mathf.Pow(d.x, (float) 2) + Mathf.Pow(d.z, (float) 2));
        // Negated because the formula treats height as drop below the launcher.
        yDistance = -d.y;
        // The discriminant is v^4 - g(g*x^2 + 2*y*v^2); when negative, Sqrt returns NaN and no
        // angle reaches the target.
        gravityTerm = this.gravity * (this.gravity * Mathf.Pow(hDistance, (float) 2) + 2 * yDistance * Mathf.Pow(this.initialVelocity, (float) 2));
        squareRoot = Mathf.Sqrt(Mathf.Pow(this.initialVelocity, (float) 4) - gravityTerm);
        unreachable = float.IsNaN(squareRoot);
        if (!unreachable)
        {
            // The minus root gives the flatter arc and the plus root the lofted one.
            sign = -1;
            if (this.highTrajectory)
            {
                sign = 1;
            }
            denominator = (Mathf.Pow(this.initialVelocity, (float) 2) + sign * squareRoot) / (this.gravity * hDistance);
            // Converts radians to degrees; gravity is negative, so the sign flips the angle to
            // Unity's downward-positive pitch.
            thetaInDegrees = 57.29578f * Mathf.Atan(denominator);
            // Keeps the horizontal heading toward the target and overrides only the pitch.
            bearing = Quaternion.LookRotation(d);
            temp_vector = bearing.eulerAngles;
            temp_vector.x = thetaInDegrees;
            bearing.eulerAngles = temp_vector;
        }
        if (unreachable)
        {
            Debug.Log((object) "The projectile velocity is too small to reach the target! Try increasing it");
        }
        // An unreachable target returns an all-zero quaternion, not identity.
        return bearing;
    }
}
