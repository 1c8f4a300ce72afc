/*
 * Draws a projectile's predicted path into a LineRenderer by sampling the constant-acceleration
 * position formula at time steps of 1/trajectoryPrecision, and returns the first collider hit when
 * endAtImpactPoint is set. Start runs it once if calculateOnScriptStart is true.
 */
using System;
using UnityEngine;
[Serializable]
public class trajectoryCalculator : MonoBehaviour
{
    public bool calculateOnScriptStart;
    public bool endAtImpactPoint;
    public Vector3 gravity;
    public Vector3 projectileVelocity;
    public float trajectoryPrecision;
    public int maximumIterations;
    public LineRenderer lineRendererToDrawTrajectory;
    public trajectoryCalculator()
    {
        this.calculateOnScriptStart = true;
        this.gravity = new Vector3(0f, -9.81f, 0f);
        this.trajectoryPrecision = 100f;
        this.maximumIterations = 1000;
    }
    public virtual void Start()
    {
        if (this.calculateOnScriptStart)
        {
            this.calculateTrajectory();
        }
    }
    public virtual RaycastHit calculateTrajectory()
    {
        RaycastHit impact;
        Vector3 startPosition;
        Vector3 linePointPosition;
        Vector3 prevLinePointPosition;
        float timeToPoint;
        bool trajectoryStillInAir;
        impact = new RaycastHit();
        if (this.lineRendererToDrawTrajectory)
        {
            this.lineRendererToDrawTrajectory.SetVertexCount(this.maximumIterations);
            startPosition = this.transform.position;
            prevLinePointPosition = this.transform.position;
            // Starting one step below zero makes the first sample fall at time 0, the launch
            // point.
            timeToPoint = -(1 / this.trajectoryPrecision);
            trajectoryStillInAir = false;
            for (int index = 0; index < this.maximumIterations; index++)
            {
                if (trajectoryStillInAir)
                {
                    continue;
                }
                timeToPoint += 1 / this.trajectoryPrecision;
                // With precision 100, index 50 gives t = 0.5 s, so the point is start +
                // 0.5·velocity + 0.125·gravity.
                linePointPosition = startPosition + this.projectileVelocity * timeToPoint + 0.5f * this.gravity * Mathf.Pow(timeToPoint, 2f);
                this.lineRendererToDrawTrajectory.SetPosition(index, linePointPosition);
                // On the first hit along a segment, the vertex count drops to index, which cuts
                // the current sample so the line ends just before the collider, and all later
                // iterations are skipped.
                if (this.endAtImpactPoint && Physics.Linecast(prevLinePointPosition, linePointPosition, out impact))
                {
                    trajectoryStillInAir = true;
                    this.lineRendererToDrawTrajectory.SetVertexCount(index);
                }
                prevLinePointPosition = linePointPosition;
            }
        }
        if (!this.lineRendererToDrawTrajectory)
        {
            Debug.Log("No line renderer specified in inspector to draw trajectory to!");
        }
        // impact stays default when nothing was hit or endAtImpactPoint is off.
        return impact;
    }
}
