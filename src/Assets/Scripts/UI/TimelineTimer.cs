/*
 * A countdown timer that measures the remaining time against the wall clock (DateTime.Now) rather
 * than summing frame times, so it keeps counting while the object is disabled. Each frame it
 * rewrites the text and plays a tick sound when the whole second drops. Once the end time has
 * passed, it stops, invokes EndCallback and plays the final sound.
 */
using System;
using org.ElvoMex.Core.Translation;
using TMPro;
using UnityEngine;
using Event = RocketGame.Model.Event;

namespace RocketGame.UI
{
    public class TimelineTimer : ATimer
    {
        [SerializeField] private TMP_Text textTimer;
        [SerializeField] private bool _isFormatField;
        [SerializeField] private string _soundEverySecond;
        [SerializeField] private string _soundFinal;
        [SerializeField] private double _addValueToTimer;

        private int _lastSecond;
        private bool _stopped;
        /// <summary>
        /// The default DateTime lies in the past, so a timer enabled before any Play stops itself
        /// on enable.
        /// </summary>
        private DateTime _endTime;

        public TimelineTimer()
        {
            AddUpdate(UpdateThis);
            AddEnable(EnableThis);
        }

        private void EnableThis()
        {
            // Resyncs the whole second after time has passed while disabled, so no tick plays for
            // the skipped seconds. If the end passed in the meantime, the timer stops without
            // EndCallback or the final sound.
            if (!_stopped)
            {
                _lastSecond = (int)GetCurrentTime();
                if (DateTime.Now > _endTime)
                {
                    _stopped = true;
                }
            }
        }

        private void UpdateThis()
        {
            if (_stopped)
            {
                return;
            }

            UpdateText();

            if (DateTime.Now > _endTime)
            {
                _stopped = true;
                EndCallback?.Invoke();
                PlaySoundIfNotEmpty(_soundFinal);
            }
            else if ((int)GetCurrentTime() < _lastSecond)
            {
                _lastSecond = (int)GetCurrentTime();
                PlaySoundIfNotEmpty(_soundEverySecond);
            }
        }

        public override void Play(double time)
        {
            _endTime = DateTime.Now.AddSeconds(time);
            _lastSecond = (int)time;
            _stopped = false;
        }

        public override void Stop()
        {
            _stopped = true;
            // Moving the end time to now makes the last text show zero plus _addValueToTimer.
            _endTime = DateTime.Now;
            UpdateText();
        }

        public override void ResetThis()
        {
            Stop();
        }

        private void UpdateText()
        {
            var numText = GetFormatNumString(GetCurrentTime() + _addValueToTimer);
            textTimer.text = _isFormatField
                ? Text.Get(Format, numText)
                : string.Format(Format, numText);
        }

        private void PlaySoundIfNotEmpty(string sound)
        {
            if (!string.IsNullOrEmpty(sound))
                Model.EventManager.Invoke(Event.OnSoundManagerPlay, sound);
        }

        /// <summary>
        /// Seconds left, clamped so it is never negative.
        /// </summary>
        private double GetCurrentTime() => Math.Max(0d, _endTime.Subtract(DateTime.Now).TotalSeconds);

        private string GetFormatNumString(double value) => value.ToString("F1");
    }
}
