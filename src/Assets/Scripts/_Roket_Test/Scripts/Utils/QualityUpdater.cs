/*
 * Polls the quality tier every timeUpdate seconds on a looping path and fires OnUpdateQuality
 * through the Model's event manager only when the tier differs from the last one seen.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using UnityEngine;

namespace RocketGame.Tools
{
    public class QualityUpdater : MonoBehaviourTool
    {
        /// <summary>
        /// Starts at the enum's default value, so the first poll fires only if the tier differs
        /// from it.
        /// </summary>
        private EQualityType _currentQuality;
        public float timeUpdate = 0.5f;
        public QualityUpdater()
        {
            AddStart(StartThis);
        }

        private void StartThis()
        {
            Path = CPath.CreateLoop().Wait(timeUpdate).Action(UpdateQuality);
        }

        private void UpdateQuality()
        {
            if(QualityTools.GetCurrentQualityType() == _currentQuality)
                return;
            _currentQuality = QualityTools.GetCurrentQualityType();
            Model.EventManager.Invoke("OnUpdateQuality");
        }
    }
}
