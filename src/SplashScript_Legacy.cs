/*
 * Spawns a short-lived splash object wherever a legacy emitter particle's energy is above the
 * emitter's maxEnergy, then ends that particle.
 */
using System;
using UnityEngine;
[Serializable]
public class SplashScript_Legacy : MonoBehaviour
{
    public Transform splash;
    public virtual void LateUpdate()
    {
        Particle[] particles;
        Transform splashObject;
        particles = this.GetComponent<ParticleEmitter>().particles;
        for (int i = 0; i < this.GetComponent<ParticleEmitter>().particleCount; i++)
        {
            if (particles[i].energy <= this.GetComponent<ParticleEmitter>().maxEnergy)
            {
                continue;
            }
            // Each splash is destroyed half a second later, and zeroing the energy stops the same
            // particle from spawning another splash next frame.
            splashObject = (Transform) UnityEngine.Object.Instantiate(splash, particles[i].position, Quaternion.identity);
            particles[i].energy = 0f;
            UnityEngine.Object.Destroy(splashObject.gameObject, 0.5f);
        }
        // Particle is a struct, so the changed energies stay in this array until it is assigned
        // back to the emitter.
        this.GetComponent<ParticleEmitter>().particles = particles;
    }
}
