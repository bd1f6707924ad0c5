/*
 * Renders one jackpot's name and value and switches between named visual states. SetState stops
 * the previous state's objects and animations, plays the matching entry from _states, and applies
 * its font materials. The glow animation is only exposed while the view is in the Ready state.
 */
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Tools.Anims.AnimCore;
using SolreTec.RocketGame.PilotCommon;
using TMPro;
using UnityEngine;

namespace RocketGame.UI.Jp
{
    public class JackpotItemView : MonoBehaviour
    {
        [SerializeField] private List<JackpotItemState> _states;

        [SerializeField] private TMP_Text _tName;
        [SerializeField] private TMP_Text _tValue;
        [SerializeField] private AxAnim _glowAnim;
        [SerializeField] private JpMinBetPlayerPanel _jpMinBetPlayerPanel;
        [SerializeField] private Vector2 _size;

        public Vector2 Size => _size;

        private JackpotItemState _currentState;
        /// <summary>
        /// JackpotBar's glow wave reads this, so only items in the Ready state glow.
        /// </summary>
        public AxAnim GlowAnim => CurrentStateType == EJackpotItemState.Ready ? _glowAnim : null;
        public EJackpotItemState CurrentStateType { get; private set; }

        public void SetValue(string value)
        {
            _tValue.text = value;
        }

        public void SetName(string jpName)
        {
            _tName.text = jpName;
        }

        public virtual void SetMinBet(long value)
        {
            if (_jpMinBetPlayerPanel != null)
            {
                _jpMinBetPlayerPanel.UpdateIndicators(value);
            }
        }

        /// <summary>
        /// When no entry in _states matches, the old state is still stopped and the type still
        /// recorded, but nothing plays and the font materials stay as they were. hard replays the
        /// current state.
        /// </summary>
        public void SetState(EJackpotItemState state, bool hard = false)
        {
            if (CurrentStateType == state && !hard)
            {
                return;
            }

            var newState = _states.FirstOrDefault(s => s.Type == state);

            _currentState?.Stop();
            newState?.Play();
            ApplyState(newState);

            _currentState = newState;
            CurrentStateType = state;
        }

        private void ApplyState(JackpotItemState state)
        {
            if (state == null)
            {
                return;
            }

            _tValue.fontMaterial = state.FontMaterialValue;
            _tName.fontMaterial = state.FontMaterialName;
        }
    }
}
