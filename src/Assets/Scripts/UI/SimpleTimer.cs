/*
 * Countdown timers share one contract: Play takes seconds, Stop halts, ResetThis clears, and
 * EndCallback fires at zero. SimpleTimer counts down by frame delta time, so it only advances
 * while its update runs. Each frame it rewrites the text and plays a tick sound at each
 * whole-second boundary, and it can clear the text when the count ends.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Tools.Texts;
using TMPro;
using UnityEngine;
using Event = RocketGame.Model.Event;

namespace RocketGame.UI
{
    public abstract class ATimer : AHaveFormatField
    {
        public Action EndCallback { get; set; }

        public abstract void Play(double time);
        public abstract void Stop();
        public abstract void ResetThis();
    }

    public class SimpleTimer : ATimer
    {
        #region Inspector

        [SerializeField] private TMP_Text textTimer;
        [SerializeField] private bool _isFormatField;
        [SerializeField] private bool _clearTextAfterEnd;
        [SerializeField] private bool _clearTextOnStop;
        [SerializeField] private string _soundEverySecond;
        [SerializeField] private string _soundFinal;
        [SerializeField] private double _addValueToTimer;

        #endregion

        private double _currentTime;
        private bool _play;

        private int _lastSecond;

        public SimpleTimer()
        {
            AddUpdate(UpdateThis);
        }

        public override void Play(double time)
        {
            _currentTime = time;
            // Holds the whole seconds left, used to detect when the count crosses the next
            // integer. For example, Play(3.4) sets 3, and the tick sound plays once the time drops
            // below 3.
            _lastSecond = (int)_currentTime;
            _play = true;
        }

        public override void Stop()
        {
            _play = false;
            if (_clearTextOnStop)
            {
                textTimer.text = "";
            }
        }

        public override void ResetThis()
        {
            _currentTime = 0;
            Stop();
        }

        private void UpdateThis()
        {
            // A Play with zero or negative time never reaches the end branch, so EndCallback is
            // not invoked for it.
            if (!_play || _currentTime <= 0)
            {
                return;
            }

            _currentTime -= Time.deltaTime;

            if (_currentTime <= 0)
            {
                _currentTime = 0;
                EndCallback?.Invoke();
                _play = false;

                // The final sound plays only when the text is cleared at the end. Otherwise the
                // last frame shows zero plus _addValueToTimer.
                if (_clearTextAfterEnd)
                {
                    PlaySoundIfNotEmpty(_soundFinal);
                    textTimer.text = "";
                    return;
                }
            }
            else if ((int)_currentTime < _lastSecond)
            {
                _lastSecond = (int)_currentTime;
                PlaySoundIfNotEmpty(_soundEverySecond);
            }

            // Format is a translation key when _isFormatField is set; otherwise it is a
            // string.Format pattern with the number as argument {0}.
            textTimer.text = _isFormatField
                ? Text.Get(Format, GetFormatNumString(_currentTime + _addValueToTimer)!)
                : string.Format(Format, GetFormatNumString(_currentTime + _addValueToTimer));
        }

        protected virtual string GetFormatNumString(double value)
        {
            // Formats with one decimal place, so 2.46 becomes "2.5".
            return value.ToString("F1");
        }

        private void PlaySoundIfNotEmpty(string sound)
        {
            if (!string.IsNullOrEmpty(sound))
                Model.EventManager.Invoke(Event.OnSoundManagerPlay, sound);
        }
    }
}
