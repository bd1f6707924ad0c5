// Stand-in for the Coffee UI packages (UIParticle from com.coffee.ui-particle, UIEffect from com.coffee.ui-effect):
// they hold their values (scale, playing, effect rates) and draw nothing (Unity is not available here).
using UnityEngine;
using UnityEngine.UI;

namespace Coffee.UIExtensions
{
    // Renders the particle systems below it in the UI: here it plays and stops them.
    public class UIParticle : MaskableGraphic
    {
        public float scale { get; set; } = 1f;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            foreach (var ps in GetComponentsInChildren<ParticleSystem>(true))
            {
                ps.Play(false);
            }
        }

        public void Stop()
        {
            isPlaying = false;
            foreach (var ps in GetComponentsInChildren<ParticleSystem>(true))
            {
                ps.Stop(false);
            }
        }
    }
}

namespace Coffee.UIEffects
{
    public class UIEffect : MonoBehaviour
    {
        public float transitionRate { get; set; }
        public float colorIntensity { get; set; }
    }
}
