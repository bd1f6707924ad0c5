/*
 * Starts every listed particle system when the delayed play path fires, and stops them all on
 * Stop, which auto-stop can schedule.
 */
using UnityEngine;

namespace org.ElvoMex.Tools.Anims.AnimCore
{
    public class AxAnimParticles : AxAnimPath
    {
        [SerializeField] private ParticleSystem[] _effects;
        
        protected override void PlayAnim()
        {
            foreach (var effect in _effects)
            {
                effect.Play();
            }
        }

        public override void Stop()
        {
            foreach (var effect in _effects)
            {
                effect.Stop();
            }
        }
    }
}
