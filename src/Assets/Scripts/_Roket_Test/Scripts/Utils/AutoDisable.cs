/*
 * Each time the object is enabled, starts a fresh path that deactivates the GameObject after time
 * seconds, so re-enabling it makes it hide again.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using UnityEngine;

namespace RocketGame.Tools
{
    public class AutoDisable:MonoBehaviourTool
    {
        public float time = 1f;
        
        public AutoDisable()
        {
            AddEnable(OnEnableThis);
        }

        private void OnEnableThis()
        {
            Path = CPath.Create();
            Path.Wait(time).Action(() => { gameObject.SetActive(false); });
        }
    }
}
