// Stand-in for Coffee's UIParticle (com.coffee.ui-particle): a UI graphic that shows the ParticleSystems under it
// at a scale. Holds its scale and plays its particles; draws nothing (Unity is not available here).
using UnityEngine;
using UnityEngine.UI;

namespace Coffee.UIExtensions
{
    public class UIParticle : MaskableGraphic
    {
        public float scale { get; set; } = 10f;

        public void Play()
        {
            foreach (var particles in GetComponentsInChildren<ParticleSystem>(true))
            {
                particles.Play(false);
            }
        }
    }
}
