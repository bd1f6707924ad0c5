/*
 * Switches groups of panels and colors for a seat according to its state, with an alpha fade
 * around each switch. Each configured item lists the states it covers. SetState picks the first
 * item containing the new state. If that item's list differs from the current one, it builds one
 * path that fades out, swaps panels, then fades in. Moving between states of the same item changes
 * nothing.
 */
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Path.Easing.Base;
using org.ElvoMex.Core.Utils;
using RocketGame.Game;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.UI.Players {
    public class RocketPlayerFilling : MonoBehaviourTool, IPlayerStateSubscriber {
        [SerializeField] private List<PilotPlayerStatusFillingData> items;
        public AnimationCurve openAnim;
        public AnimationCurve closeAnim;
        public float timeAnim;
        public CanvasGroup alpha;
        
        /// <summary>
        /// Starts as an empty list, not null, so the first call still runs the close fade before
        /// opening.
        /// </summary>
        private List<EPilotPlayerStateType> _currentTypes = new();
        
        public void SetState(EPilotPlayerStateType panelType) {
            var newTypes = items.FirstOrDefault(t => t.types.Contains(panelType))?.types;
            
            // Reference comparison: states that share one item return the same list and exit here.
            if (_currentTypes == newTypes) {
                return;
            }
            
            Path = CPath.Create();

            // Null means no item was shown, so there is nothing to fade out.
            if (_currentTypes != null) {
                AnimClose();
            }
            
            // Queued after the fade-out, so panels change while the group is faded.
            Path.Action(() => { OpenPanel(panelType); });

            // A state that matches no item closes all panels and skips the fade-in, leaving alpha
            // where closeAnim ended.
            if (newTypes != null) {
                AnimOpen();
            }

            _currentTypes = newTypes;
        }

        private void OpenPanel(EPilotPlayerStateType panelType) {
            foreach (var t in items) {
                t.Close();
            }

            // Every item listing the state is opened, not only the first one SetState matched.
            foreach (var t in items.Where(t => t.types.Contains(panelType))) {
                t.Open();
            }
        }

        private void AnimOpen() {
            // f runs from 0 to 1 over timeAnim, and the curve maps it to alpha.
            EasingPath.EasingLinear(Path, timeAnim, 0, 1, f => SetAlpha(openAnim.Evaluate(f)));
        }

        private void AnimClose() {
            EasingPath.EasingLinear(Path, timeAnim, 0, 1, f => SetAlpha(closeAnim.Evaluate(f)));
        }
        
        private void SetAlpha(float value) {
            alpha.alpha = value;
        }

        [System.Serializable]
        private class PilotPlayerStatusFillingData {
            public List<EPilotPlayerStateType> types;
            public GameObject[] panels;
            public GameObject[] revertPanels;
            public Image image;
            public Image[] addImages;
            public Color color;
            
            public void Open() {
                if (panels != null) {
                    for (int i = 0; i < panels.Length; i++) {
                        panels[i].SetActive(true);
                    }
                }

                if (revertPanels != null) {
                    for (int i = 0; i < revertPanels.Length; i++) {
                        revertPanels[i].SetActive(false);
                    }
                }

                // Unlike the panel arrays, image and addImages must be assigned, as Open uses them
                // directly; Close leaves colors as they are.
                image.color = color;
                for (int i = 0; i < addImages.Length; i++) {
                    addImages[i].color = color;
                }
            }

            public void Close() {
                if (panels != null) {
                    for (int i = 0; i < panels.Length; i++) {
                        panels[i].SetActive(false);
                    }
                }
                
                if (revertPanels != null) {
                    for (int i = 0; i < revertPanels.Length; i++) {
                        revertPanels[i].SetActive(true);
                    }
                }
            }
        }
    }
}
