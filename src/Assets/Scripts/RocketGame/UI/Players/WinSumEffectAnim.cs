/*
 * Pops up a win amount after a delay and keeps it gently pulsing until Stop shrinks it away and
 * hides it. Play and Stop each replace Path. This ends whatever sequence was running, including
 * the idle loop, because IdleScale keeps appending to the current Path.
 */
using System;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Anims;
using org.ElvoMex.Tools.Games.Common.Tools;
using TMPro;
using UnityEngine;

namespace RocketGame.UI.Players
{
    public class WinSumEffectAnim : org.ElvoMex.Core.MonoBehaviourTool
    {
        [SerializeField] private GameObject _effectContainer;
        [SerializeField] private ScaleModule _scaleEffect;
        [SerializeField] private ScaleModule _scaleText;
        [SerializeField] private TMPro.TMP_Text _tValue;

        private float _timeIdle = 1f;
        private float _timeClose = 0.4f;

        public WinSumEffectAnim()
        {
            AddEnable(OnEnableThis);
        }

        /// <summary>
        /// The container is hidden on every enable, so the effect only appears once Play's delay
        /// has passed.
        /// </summary>
        private void OnEnableThis()
        {
            _effectContainer.SetActive(false);
        }

        public void Play(string text, float delay)
        {
            Path = CPath.Create()
                .Wait(delay)
                .Action(() =>
                {
                    _tValue.text = text;
                    // Both scale modules start from zero before the container is shown.
                    _scaleEffect.SetScaleHard(Vector3.zero);
                    _scaleText.SetScaleHard(Vector3.zero);

                    _effectContainer.SetActive(true);
                    IdleScale(true);
                });
        }

        /// <summary>
        /// Queues two ScaleTo calls, one to 1.1 and one to 1, each lasting half of _timeIdle (0.5 s
        /// with the default 1 s). After _timeIdle it appends itself again to the same Path,
        /// repeating until Path is reassigned.
        /// </summary>
        private void IdleScale(bool isFirstToMax)
        {
            Path
                .Action(() =>
                {
                    if (isFirstToMax)
                    {
                        _scaleEffect.ScaleTo(_timeIdle * 0.5f, Vector3.one * 1.1f, EEasingType.Linear, true);
                        _scaleText.ScaleTo(_timeIdle * 0.5f, Vector3.one * 1.1f, EEasingType.Linear, true);
                    }

                    _scaleEffect.ScaleTo(_timeIdle * 0.5f, Vector3.one, EEasingType.Linear, false);
                    _scaleText.ScaleTo(_timeIdle * 0.5f, Vector3.one, EEasingType.Linear, false);
                })
                .Wait(_timeIdle)
                .Action(() => IdleScale(true));
        }

        public void Stop(Action endAction = null)
        {
            // Assigning a new Path cancels the idle loop. The container is hidden and endAction
            // runs after _timeClose.
            Path = CPath.Create()
                .Wait(_timeClose)
                .Action(() =>
                {
                    _effectContainer.SetActive(false);

                    endAction?.Invoke();
                });

            // Scaling uses 30% and 70% of _timeClose; with 0.4 s that is 0.12 s toward 1.2 and
            // 0.28 s toward the final scale.
            _scaleEffect.ScaleTo(_timeClose * 0.3f, Vector3.one * 1.2f, EEasingType.CircEaseOut, true);
            _scaleText.ScaleTo(_timeClose * 0.3f, Vector3.one * 1.2f, EEasingType.CircEaseOut, true);

            _scaleEffect.ScaleTo(_timeClose * 0.7f, Vector3.zero, EEasingType.CircEaseOut, false);
            _scaleText.ScaleTo(_timeClose * 0.7f, Vector3.one, EEasingType.CircEaseOut, false);
        }
    }
}
