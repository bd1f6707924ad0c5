/*
 * Tracks a status level for the shown Kf during a round and announces it. It listens for
 * Field.MainKfView changes and moves up one level each time the value reaches the current level's
 * MaxKf. On each new level it shows a translated label, plays the level-up animation and a popup
 * sound, writes NeedMainKfOffset and the background level to the model, and raises the
 * additional-sound event. Hyper-speed jumps straight to a separate turbo level, and each Bet
 * resets to level 0.
 */
using System;
using System.Collections.Generic;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Tools.Anims.AnimCore;
using RocketGame.Model;
using ZalmeNo.Internal.Proto.Cylarel;
using TMPro;
using UnityEngine;
using Event = RocketGame.Model.Event;

namespace RocketGame.UI.State
{
    public class KfStatus : ARocketStateBehaviour
    {
        [SerializeField] private TMP_Text tLabel;
        [SerializeField] private AxAnim upStateAnim;

        private class KfStatusData
        {
            public int Level;
            public int Gradient;
            public ulong Kf;
            public ulong MaxKf;
            public int AdditionalSound;
        }

        /// <summary>
        /// Each entry's Level equals its list index, which SetKfStatusData(Level + 1) relies on.
        /// Gradient drives the popup sound and background level, with -1 meaning none, and
        /// AdditionalSound is the value sent with the sound event.
        /// </summary>
        private readonly List<KfStatusData> _statusDatas;
        private readonly KfStatusData _statusTurbo;

        private KfStatusData _currentKfStatus;
        private int _level;
        private bool _turboEnabled;

        public KfStatus()
        {
            _statusDatas = new List<KfStatusData>()
            {
                new() { Level = 0, Gradient = -1, Kf = 0, AdditionalSound = 0 },
                new() { Level = 1, Gradient = 0, Kf = 300, AdditionalSound = 1 },
                new() { Level = 2, Gradient = 1, Kf = 600, AdditionalSound = 2 },
                new() { Level = 3, Gradient = 1, Kf = 1200, AdditionalSound = 3 },
                new() { Level = 4, Gradient = 2, Kf = 2000, AdditionalSound = 4 },
                new() { Level = 5, Gradient = 2, Kf = 5000, AdditionalSound = 5 },
                new() { Level = 6, Gradient = 2, Kf = 10000, AdditionalSound = 5 },
                new() { Level = 7, Gradient = 2, Kf = 20000, AdditionalSound = 5 },
                new() { Level = 8, Gradient = 2, Kf = 50000, AdditionalSound = 5 },
            };
            // Kept out of the list so level-ups never reach it; only hyper-speed selects it.
            _statusTurbo = new KfStatusData() { Level = 999, Gradient = 2, Kf = 100, MaxKf = 999999, };

            // -1 means no level has been applied yet, so the first RefreshLevel always runs.
            _level = -1;

            AddStart(StartThis);
            AddEnable(EnableThis);
        }

        private void StartThis()
        {
            AutoBind(Event.OnHyperSpeedStateChanged, OnHyperSpeedStateChanged);
            AutoBind(Event.OnMainKfViewChanged, OnMainKfViewChanged);
            SetKfStatusData(0);

            for (int i = 0; i < _statusDatas.Count; i++)
            {
                // Each level ends where the next one begins: level 0 runs up to 300, level 1 up to
                // 600, and the last level up to 9999999.
                _statusDatas[i].MaxKf =
                    i + 1 < _statusDatas.Count ? _statusDatas[i + 1].Kf : 9999999;
            }
        }

        private void EnableThis()
        {
            // Silent, so a view enabled mid-round shows its level without the animation or popup
            // sound.
            RefreshLevel(silent: true);
        }

        private void OnHyperSpeedStateChanged()
        {
            if (Model.GetBool(Field.HyperSpeedState))
            {
                _turboEnabled = true;
                _currentKfStatus = _statusTurbo;
                RefreshLevel(silent: false);
            }
        }

        protected override void SetBetStatus()
        {
            _turboEnabled = false;
            SetKfStatusData(0);
        }

        protected override void SetPlayStatus()
        {
        }

        protected override void SetLoseStatus()
        {
        }

        private void OnMainKfViewChanged()
        {
            var model = StateCurrent;
            // Levels only climb during Play and stop climbing while turbo is on.
            if (model?.Status != PEventGameState.Play || _turboEnabled)
            {
                return;
            }

            // Moves up one level per event. For example, at level 1 (MaxKf 600) a value of 650
            // gives level 2, whose MaxKf of 1200 it does not reach.
            if ((ulong)Model.GetLong(Field.MainKfView, 100) >= _currentKfStatus.MaxKf)
            {
                SetKfStatusData(_currentKfStatus.Level + 1);
            }
        }

        private void SetKfStatusData(int index)
        {
            // An index past the last level is clamped to the last level.
            if (index >= _statusDatas.Count)
            {
                index = _statusDatas.Count - 1;
            }

            _currentKfStatus = _statusDatas[index];
            // While the object is inactive the level is only recorded, and EnableThis applies it
            // later.
            if (gameObject.activeInHierarchy)
            {
                RefreshLevel(silent: false);
            }
        }

        private void RefreshLevel(bool silent = false)
        {
            if (_currentKfStatus == null || _level == _currentKfStatus.Level)
            {
                return;
            }

            // Level 0 (Gradient -1) turns the offset off; any higher level, or turbo, turns it on.
            Model.Set(Field.NeedMainKfOffset, _currentKfStatus.Gradient >= 0 || _turboEnabled);

            // The popup plays only on a rise above level 0 and only when not silent. Gradient
            // values 0, 1 and 2 choose among the three sounds.
            if (!silent && _currentKfStatus.Level > _level && _currentKfStatus.Level > 0)
            {
                upStateAnim.Play();
                switch (_currentKfStatus.Gradient)
                {
                    case 0:
                        Model.EventManager.Invoke(Event.OnSoundManagerPlay, "popup_good");
                        break;
                    case 1:
                        Model.EventManager.Invoke(Event.OnSoundManagerPlay, "popup_awesome");
                        break;
                    case 2:
                        Model.EventManager.Invoke(Event.OnSoundManagerPlay, "popup_outstanding");
                        break;
                }
            }

            _level = _currentKfStatus.Level;
            // Level 0 shows no label, and the turbo level uses the key for level 999.
            tLabel.text = _level > 0 ? Text.Get($"app.game.kf_status.level_{_level}") : "";
            // The background binders read this field. Level 0 sends -1, which shows no background.
            Model.Set(Field.MainKfStatusBackgroundLevel, _currentKfStatus.Gradient);
            Model.EventManager.Invoke(Event.OnMainKfStatusAdditionalSoundLevel, _currentKfStatus.AdditionalSound);
        }
    }
}
