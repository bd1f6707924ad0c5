/*
 * Holds one serializable visual state for a jackpot view: its type, the font materials it applies,
 * and the objects and animations it switches on in Play and off in Stop.
 */
using org.ElvoMex.Tools.Anims.AnimCore;
using UnityEngine;

namespace RocketGame.UI.Jp
{
    [System.Serializable]
    public class JackpotItemState
    {
        public EJackpotItemState Type;

        public Material FontMaterialValue;

        public Material FontMaterialName;

        /// <summary>
        /// Activated in Play and deactivated in Stop; a null entry would throw.
        /// </summary>
        public GameObject[] StateObjects;

        public AxAnim[] Anims;

        public void Play()
        {
            foreach (var o in StateObjects)
            {
                o.gameObject.SetActive(true);
            }

            foreach (var animation in Anims)
            {
                animation.Play();
            }
        }

        public void Stop()
        {
            foreach (var o in StateObjects)
            {
                o.gameObject.SetActive(false);
            }
            
            foreach (var animation in Anims)
            {
                animation.Stop();
            }
        }
    }
}
