/*
 * Rotates through the list of text messages kept in the model under "Messages" and shows one
 * message per betting round. At start, and again whenever "OnMessagesChanged" fires, the list is
 * reloaded. Each switch into bet status moves to the next message and swaps the text between a
 * close and an open animation. When the list is empty, the linked objects are hidden and the text
 * is cleared. A separate pair of animations follows whether the round is in bet status or not.
 */
using System.Collections.Generic;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Anims.AnimCore;
using RocketGame.UI.State;
using UnityEngine;

namespace RocketGame.PilotCommon.UI
{
    public class GameMessages : ARocketStateBehaviour
    {
        [SerializeField]
        TextSizeTools _tMessage;

        [SerializeField]
        AxAnimBlend _openAnim;
        [SerializeField]
        AxAnimBlend _closeAnim;

        [SerializeField]
        AxAnim _betStateAnim;
        [SerializeField]
        AxAnim _betStateAnimClose;

        [Space]
        [SerializeField]
        List<GameObject> _enableGo;

        /// <summary>
        /// The text most recently queued for display. It is set before the delayed swap runs, so a
        /// repeat of the same message is detected even while the animation is still playing.
        /// </summary>
        private string _targetText;

        private bool _betState;
        private bool BetState
        {
            get
            {
                return _betState;
            }
            set
            {
                // Only a real change plays animations, so repeated assignments of the same value
                // have no effect. _betStateAnim is used without a null check, while
                // _betStateAnimClose is optional.
                if (value != _betState)
                {
                    if (value)
                    {
                        _betStateAnim.Play();
                        if (_betStateAnimClose != null)
                        {
                            _betStateAnimClose.Stop();
                        }
                    }
                    else
                    {
                        if (_betStateAnimClose != null)
                        {
                            _betStateAnimClose.Play();
                        }
                        _betStateAnim.Stop();
                    }

                    _betState = value;
                }
            }
        }

        /// <summary>
        /// Starts at -1 so the first increment selects entry 0. It is not reset when the list is
        /// reloaded; the wrap check in SetNextMessage keeps it in range.
        /// </summary>
        int _currentMessageIndex = -1;

        List<string> _messages = new List<string>();

        public GameMessages()
        {
            AddStart(StartThis);
        }

        private void StartThis()
        {
            // The list is loaded before the first SetNextMessage call, so the first message comes
            // from the model rather than from the empty initial list.
            OnMessagesChanged();
            SetNextMessage();
            AutoBind("OnMessagesChanged", OnMessagesChanged);
        }

        private void OnMessagesChanged()
        {
            _messages = Model.GetList("Messages", new List<string>());
        }

        private void SetNextMessage()
        {
            if (_messages.Count == 0)
            {
                SetActiveGo(false);
                _tMessage.SetText("");
                return;
            }

            SetActiveGo(true);
            // Advances the index and wraps it around. With 3 messages the index goes 0, 1, 2, 0.
            // If the list shrinks to 2 while the index is 2, the next call goes to 3, which is out
            // of range, so it resets to 0.
            _currentMessageIndex++;
            if (_currentMessageIndex >= _messages.Count)
            {
                _currentMessageIndex = 0;
            }
            // When the selected message already matches the shown or pending text, nothing is
            // animated, so a single-message list is not replayed every round.
            if (_targetText != _messages[_currentMessageIndex])
            {
                ChangeMessage(_messages[_currentMessageIndex]);
            }
        }

        private void ChangeMessage(string newMsg)
        {
            _closeAnim.Play();
            _targetText = newMsg;
            // The close animation starts now. The new text is applied and the open animation
            // started only after a wait as long as _openAnim.Time.
            Path = CPath.Create()
                    .Wait(_openAnim.Time)
                    .Action(() =>
                    {
                        _tMessage.SetText(_targetText);
                        _openAnim.Play();
                    })
                    ;
        }

        protected override void SetBetStatus()
        {
            // The message is advanced before the bet-state animation starts. Only bet status moves
            // to a new message; play and lose only end the bet-state animation.
            SetNextMessage();
            BetState = true;
        }

        protected override void SetPlayStatus()
        {
            BetState = false;
        }

        protected override void SetLoseStatus()
        {
            BetState = false;
        }

        private void SetActiveGo(bool status)
        {
            foreach (var go in _enableGo)
            {
                go.SetActive(status);
            }
        }
    }
}
