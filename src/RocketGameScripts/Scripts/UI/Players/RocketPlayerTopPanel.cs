/*
 * Shows the top panel matching a seat's state, collapsing and expanding the container vertically
 * around each change. SetState builds one path for this. It shrinks the container with closeAnim,
 * activates only the panel whose type equals the new state, and grows it with openAnim. Empty
 * skips the matching half of the animation.
 */
using System;
using System.Collections.Generic;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Path.Easing.Base;
using org.ElvoMex.Core.Utils;
using RocketGame.Game;
using UnityEngine;

namespace RocketGame.UI.Players
{
    public class RocketPlayerTopPanel : MonoBehaviourTool, IPlayerStateSubscriber
    {
        [SerializeField] private List<PilotPlayerTopPanelItem> panels;
        public GameObject topPanelContainer;
        public AnimationCurve openAnim;
        public AnimationCurve closeAnim;
        public float timeAnim;
        private EPilotPlayerStateType _currentTopPanel;

        public RocketPlayerTopPanel() {
            AddAwake(AwakeThis);
        }
        private void AwakeThis() {
            // Starts collapsed at the closeAnim end value before any state arrives.
            SetScaleY(closeAnim.Evaluate(1));
        }

        public void SetState(EPilotPlayerStateType panelType) {
            // Repeating the current state does not restart the animation.
            if (panelType == _currentTopPanel) {
                return;
            }
            
            Path = CPath.Create();

            // Nothing is shown in Empty, so there is nothing to collapse.
            if (_currentTopPanel != EPilotPlayerStateType.Empty) {
                AnimClose();
            }
            
            Path.Action(() => { OpenPanel(panelType); });

            // For Empty the container stays at the closeAnim end value after the panels switch.
            if (panelType != EPilotPlayerStateType.Empty) {
                AnimOpen();
            }

            _currentTopPanel = panelType;
        }

        private void OpenPanel(EPilotPlayerStateType panelType) {
            foreach (var t in panels) {
                t.panel.SetActive(t.panelType == panelType);
            }
        }

        private void AnimOpen() {
            EasingPath.EasingLinear(Path, timeAnim, 0, 1, f => SetScaleY(openAnim.Evaluate(f)));
        }

        private void AnimClose() {
            EasingPath.EasingLinear(Path, timeAnim, 0, 1, f => SetScaleY(closeAnim.Evaluate(f)));
        }
        
        private void SetScaleY(float value) {
            // Only the Y scale changes; X and Z are kept.
            topPanelContainer.transform.localScale = StaticUtils.SetY(topPanelContainer.transform.localScale, value);
        }

        [Serializable]
        private class PilotPlayerTopPanelItem {
            public EPilotPlayerStateType panelType;
            public GameObject panel;
        }
    }
}
