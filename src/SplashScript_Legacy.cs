using System;
using UnityEngine;
[Serializable]
public class SplashScript_Legacy : MonoBehaviour
{
    public Transform splash;
    public SplashScript_Legacy() {}
		
    public virtual void LateUpdate()
    {
        Particle[] particles2;
        Transform splashObject;
        particles2 = this.GetComponent<ParticleEmitter>().particles;
        for (int i = 0; i < this.GetComponent<ParticleEmitter>().particleCount; i++)
        {
            if (particles2[i].energy <= this.GetComponent<ParticleEmitter>().maxEnergy)
            {
                continue;
            }
            // A particle whose energy exceeds the emitter's maximum is replaced by a splash prefab
            // at its position.
            splashObject = (Transform) UnityEngine.Object.Instantiate(splash, particles2[i].position, Quaternion.identity);
            // Zeroing energy removes the particle, so it cannot trigger a second splash next
            // frame.
            particles2[i].energy = (float) 0;
            UnityEngine.Object.Destroy(splashObject.gameObject, 0.5f);
        }
        // The array is a copy, so edits only take effect once written back.
        this.GetComponent<ParticleEmitter>().particles = particles2;
    }
}
