/*
 * Holds the text, glow animation, minimum bet panel and list of visual states for one jackpot
 * look. SetState switches states by stopping the current one, playing the new one and applying its
 * font materials, and records the type that JackpotItemFootball checks.
 */
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Tools.Anims.AnimCore;
using SolreTec.RocketGame.PilotCommon;
using TMPro;
using UnityEngine;

namespace RocketFootball.UI.Jp
{
    public class JackpotItemViewFootball : MonoBehaviour
    {
        [SerializeField]
        private List<JackpotItemState> _states;
        [SerializeField]
        private TMP_Text _tName;
        [SerializeField]
        private TMP_Text _tValue;
        [SerializeField]
        private AxAnim _glowAnim;
        [SerializeField]
        private JpMinBetPlayerPanel _jpMinBetPlayerPanel;

        [SerializeField]
        private Vector2 _size;


        private JackpotItemState _currentState;


        #region Public


        public Vector2 Size => _size;
        /// <summary>
        /// The glow is exposed only in Ready, so callers get null during Win or any other state.
        /// </summary>
        public AxAnim GlowAnim => CurrentStateType != EJackpotItemStateFootball.Ready ? null : _glowAnim;
        
        public EJackpotItemStateFootball CurrentStateType { get; private set; }

        
        public void SetValue(string value)
        {
            _tValue.text = value;
        }

        public void SetName(string jpName)
        {
            _tName.text = jpName;
        }
        
        public void SetMinBet(long value)
        {
            if (_jpMinBetPlayerPanel != null)
            {
                _jpMinBetPlayerPanel.UpdateIndicators(value);
            }
        }

        public void SetState(EJackpotItemStateFootball state, bool hard = false)
        {
            if (CurrentStateType == state && !hard)
            {
                return;
            }

            // The first entry with a matching type is used; if none matches, the old state is
            // still stopped, the fonts stay as they were, and CurrentStateType still changes.
            var needState = _states.FirstOrDefault(s => s.Type == state);
            // Stopping before playing leaves an object shared by both states active.
            _currentState?.Stop();
            needState?.Play();
            ApplyState(needState);
            _currentState = needState;
            CurrentStateType = state;
        }

        #endregion
        
        #region Private


        private void ApplyState(JackpotItemState state)
        {
            if (state == null)
            {
                return;
            }

            _tValue.fontMaterial = state.FontMaterialValue;
            _tName.fontMaterial = state.FontMaterialName;
        }

        #endregion
    }
}
