/*
 * Describes one visual state of a jackpot view, filled in the inspector: the state type it stands
 * for, the font materials for the value and name text, and the objects and animations that belong
 * to it. Play turns all of them on and Stop turns them off.
 */
using System;
using org.ElvoMex.Tools.Anims.AnimCore;
using UnityEngine;

namespace RocketFootball.UI.Jp
{
    [Serializable]
    public class JackpotItemState
    {
        public EJackpotItemStateFootball Type;

        public Material FontMaterialValue;
        public Material FontMaterialName;
        public GameObject[] StateObjects;
        public AxAnim[] Anims;


        #region Public


        public void Play()
        {
            foreach (var o in StateObjects)
            {
                o.gameObject.SetActive(true);
            }

            foreach (var anim in Anims)
            {
                anim.Play();
            }
        }

        public void Stop()
        {
            foreach (var o in StateObjects)
            {
                o.gameObject.SetActive(false);
            }

            foreach (var anim in Anims)
            {
                anim.Stop();
            }
        }

        #endregion
    }
}
