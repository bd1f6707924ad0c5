/*
 * Extends BasicSoundManager so the OnSoundManagerSetVolume event can change the volume of pooled
 * audio sources by name. The handler is bound at start and unbound at destroy with the same
 * method, which keeps the pair matched.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Tools;
using UnityEngine;

namespace RocketFootball.Tools
{
    public class BasicSoundManagerFootball : BasicSoundManager
    {
        #region Life circle


        public BasicSoundManagerFootball() 
        {
            AddStart(BindFootball);
            AddDestroy(UnBindFootball);
        }


        #endregion
        
        
        #region Bind


        private void BindFootball()
        {
            Model.EventManager.Bind<string, float>("OnSoundManagerSetVolume", OnSoundManagerSetVolume);
        }
        
        private void UnBindFootball()
        {
            Model.EventManager.UnBind<string, float>("OnSoundManagerSetVolume", OnSoundManagerSetVolume);
        }


        #endregion


        public void OnSoundManagerSetVolume(string audioSourceName, float needVolume)
        {
            foreach (var sourceInPool in sourcePool)
            {
                if (sourceInPool.name == audioSourceName)
                {
                    // Every source with a matching name is changed, and the base global rate
                    // scales the value: volume 0.5 at rate 0.8 gives 0.4.
                    sourceInPool.volume = needVolume * globalVolumeRate;
                }
            }
        }

    }
}
