/*
 * Drives one player's autoplay indicator: an "auto" label, a countdown label with a fill bar, and
 * a help container. It listens to four per-player events whose names embed Index, so no events
 * arrive until Index is assigned. The state stored by SetState decides whether help reappears
 * after a cancel. StartThis hides the labels and empties the bar.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Anims;
using org.ElvoMex.Tools.Games.Common.Tools;
using RocketGame.Game;
using SolreTec.Common.Tools.Indexing;
using SolreTec.Common.Tools.Utils;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.UI
{
    public class AutoPlayEnabler : Binder, IIndexed, IPlayerStateSubscriber
    {
        public TMP_Text tAuto;
        public TMP_Text tAutoStarting;

        public Image progress;
        
        public ScaleModule scaleText;
        public ScaleModule scaleBackText;

        public GameObject helpContainer;

        private EPilotPlayerStateType _stateCurrent;

        public float startOffsetFill = 0.1f;
        
        public AutoPlayEnabler()
        {
            AddStart(StartThis);
        }

        private void StartThis()
        {
            scaleBackText.SetScaleHard(new Vector3(0, 1, 1));
            scaleText.SetScaleHard(Vector3.zero);
            
            // Cancelling with no delay still drains the fill over 0.15 s and hides the countdown
            // label; the fill is then zeroed directly below.
            OnAutoPlayChanged(false);
            OnCancelAutoPlay(0);

            progress.fillAmount = 0;
        }
        public void OnStartAutoPlayChanged(float time)
        {
            // A zero or negative time is ignored, so no countdown starts.
            if (time <= 0) return;

            OnHelpHardSetActive(false);

            tAutoStarting.gameObject.SetActive(true);
            
            scaleText.SetScaleHard(Vector3.zero);
            scaleBackText.SetScaleHard(new Vector3(0, 1, 1));

            // The back panel grows horizontally while the text overshoots to 1.2, dips to 0.9 and
            // settles at 1.
            scaleBackText.ScaleTo(0.3f, new Vector3(1,1,1), EEasingType.Linear, true);
            scaleText.ScaleTo(0.3f, Vector3.one * 1.2f, EEasingType.Linear, true);
            scaleText.ScaleTo(0.1f, Vector3.one * 0.9f, EEasingType.Linear, false);
            scaleText.ScaleTo(0.1f, Vector3.one, EEasingType.Linear, false);

            // The fill starts at startOffsetFill, so the bar is partly visible at once; with time
            // 3 it goes from 0.1 to 1 in 3 s.
            Path = EasingPath.EasingLinear(CPath.Create(), time, startOffsetFill, 1, (f) =>
            {
                progress.fillAmount = f;
            });
        }

        public void OnCancelAutoPlay(float delay)
        {
            // Replacing Path stops any fill that is still running.
            Path = CPath.Create();

            // Captures the current fill so the drain starts from where it stopped; for example,
            // 0.55 drains to 0 over 0.15 s after the delay.
            float cur = progress.fillAmount;
            
            EasingPath.EasingLinear(Path.Wait(delay).Action(() =>
            {
                scaleText.ScaleTo(0.15f, Vector3.zero, EEasingType.Linear, true);
                scaleBackText.ScaleTo(0.15f, new Vector3(0, 1, 1), EEasingType.Linear, true);
            }), 0.15f, 0,1, (f) =>
            {
                progress.fillAmount = Mathf.Lerp(cur, 0, f);
            }).Action(() =>
            {
                // Help returns only if the player was waiting to play when the cancel finished.
                if (_stateCurrent == EPilotPlayerStateType.WaitPlay)
                {
                    OnHelpHardSetActive(true);   
                }
                tAutoStarting.gameObject.SetActive(false);
            });
        }
        
        public void OnAutoPlayChanged(bool auto)
        {
            tAuto.gameObject.SetActive(auto);

            if (auto)
            {
                tAutoStarting.gameObject.SetActive(false);
            }
        }

        public void OnHelpHardSetActive(bool active)
        {
            helpContainer.SetActive(active);
        }

        public int Index
        {
            get => _index;
            set
            {
                // Unbinds with the old index first; on the first assignment _index is still 0, so
                // the P0 names are unbound.
                Model.EventManager.UnBind<float>($"OnP{_index}StartAutoPlayChanged", OnStartAutoPlayChanged);
				
                Model.EventManager.UnBind<float>($"OnP{_index}CancelAutoPlay", OnCancelAutoPlay);
				
                Model.EventManager.UnBind<bool>($"OnP{_index}AutoPlayChanged", OnAutoPlayChanged);
				
                Model.EventManager.UnBind<bool>($"OnP{_index}HelpHardSetActive", OnHelpHardSetActive);
				
                _index = value;
				
                Model.EventManager.Bind<float>($"OnP{value}StartAutoPlayChanged", OnStartAutoPlayChanged);
                
                Model.EventManager.Bind<bool>($"OnP{_index}AutoPlayChanged", OnAutoPlayChanged);

                Model.EventManager.Bind<float>($"OnP{_index}CancelAutoPlay", OnCancelAutoPlay);
                
                Model.EventManager.Bind<bool>($"OnP{_index}HelpHardSetActive", OnHelpHardSetActive);
            }
        }
        
        private int _index;

        public void SetState(EPilotPlayerStateType state)
        {
            _stateCurrent = state;
        }
    }
}
