/*
 * Flashes a CanvasGroup: Run fades it in over one second and then back out over one second.
 * Restart makes it invisible, and Awake calls it so the object stays hidden until Run.
 */
using Rewired.ComponentControls.Effects;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using TMPro;
using UnityEngine;

namespace RocketGame
{
    namespace Bg
    {
        [RequireComponent(typeof(CanvasGroup))]
        public class StartedBGObject : MonoBehaviourTool
        { 
            private CanvasGroup _canvasGroup;

            public StartedBGObject()
            {
                AddAwake(AwakeThis); 
            }

            private void AwakeThis()
            {
                _canvasGroup = GetComponent<CanvasGroup>();
                Restart();
            }

            public void Run()
            {
                // The inner EasingLinear builds the fade-in and its returned path is passed to the
                // outer call, so the fade-out is chained on the same path held in Path.
                Path = EasingPath.EasingLinear(EasingPath.EasingLinear(CPath.Create(), 1,0,1, (t) =>
                {
                    _canvasGroup.alpha = t;
                }), 1, 1, 0, (t) =>
                {
                    _canvasGroup.alpha = t;
                });
            }

            public void Restart()
            {
                _canvasGroup.alpha = 0;
            }
        }
    }
}
