/*
 * Base class for views that react to the round's game state. Each state, whether from
 * Event.OnStateChanged or from the model when the component is enabled, is stored and passed to
 * ApplyState. Only a change of status then calls PreApplyStatus and one of SetBetStatus,
 * SetPlayStatus or SetLoseStatus. Optionally it also fires SetPlayStatus shortly before the bet
 * time ends, and makes sure the Play view is shown before a Win.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using RocketGame.Model;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;
using UnityEngine;
using Event = RocketGame.Model.Event;

namespace RocketGame.UI.State
{
    public abstract class ARocketStateBehaviour : Binder
    {
        /// <summary>
        /// When set, SetPlayStatus is scheduled at the fraction _hardSetPlayAfterBetTimeRate of the
        /// bet time.
        /// </summary>
        [SerializeField] private bool _hardSetPlayAfterBet;
        /// <summary>
        /// When set, a Win reached without a Play view calls SetPlayStatus before SetLoseStatus.
        /// </summary>
        [SerializeField] private bool _mustShowPlayState;
        
        private PEventGameState _status;

        private MwGameState _stateCurrent;
        protected MwGameState StateCurrent => _stateCurrent;

        protected MwGameState StateModel => Model.Get<MwGameState>(Field.State);

        private CPath _pathBetToPlay;

        private bool _isPlaying;
        [SerializeField] private bool _setStateOnEnable = true;
        [SerializeField] private float _hardSetPlayAfterBetTimeRate = 0.99f;

        protected ARocketStateBehaviour()
        {
            AddEnable(EnableComponent);
        }

        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind<MwGameState>(Event.OnStateChanged, OnStateChanged);
        }

        protected virtual void EnableComponent()
        {
            if (_setStateOnEnable)
            {
                // Re-applies the model's current state on enable. Because _status is kept, an
                // unchanged status only reaches ApplyState.
                AddOne(RefreshState);
            }
        }

        private void RefreshState()
        {
            if (StateModel != null)
            {
                OnStateChanged(StateModel);
            }
        }

        protected void OnStateChanged(MwGameState state)
        {
            _stateCurrent = state;
            ApplyState(state);
            // An Unknown status updates StateCurrent and calls ApplyState but never changes
            // _status.
            if (_status == state.Status || state.Status == PEventGameState.Unknown)
            {
                return;
            }

            _status = state.Status;
            PreApplyStatus(state.Status);

            // Any early Play scheduled by an earlier Bet is dropped when the status changes.
            _pathBetToPlay?.Clear();

            switch (state.Status)
            {
                case PEventGameState.Bet:
                    SetBetStatus();
                    if (_hardSetPlayAfterBet)
                    {
                        _pathBetToPlay = CreateNewPath(playState: false)
                            .Wait((state.EndTime - state.CurrentTime) / 1000f * _hardSetPlayAfterBetTimeRate)
                            .Action(() =>
                            {
                                _isPlaying = true;
                                SetPlayStatus();
                            });
                    }

                    break;
                case PEventGameState.Play:
                    // Skips the call when the early Play scheduled during Bet has already run.
                    if (_isPlaying == false)
                    {
                        _isPlaying = true;
                        SetPlayStatus();
                    }

                    break;
                case PEventGameState.Win:
                    if (_mustShowPlayState && !_isPlaying)
                    {
                        SetPlayStatus();
                    }

                    SetLoseStatus();
                    break;
                default:
                    Log.Error("Error: ArgumentOutOfRangeException = " + _status);
                    break;
            }

            if (state.Status != PEventGameState.Play)
            {
                // Reset after Bet and Win so the next round can show Play again. The early Play
                // sets it to true later from its path.
                _isPlaying = false;
            }
        }

        protected virtual void ApplyState(MwGameState state)
        {
        }

        protected virtual void PreApplyStatus(PEventGameState gameStatus)
        {
        }

        protected abstract void SetBetStatus();

        protected abstract void SetPlayStatus();

        protected abstract void SetLoseStatus();
    }
}
