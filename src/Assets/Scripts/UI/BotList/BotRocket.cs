/*
 * Renders one row of the bet list: the name, the bet or win amount, a localized status word, and
 * sprites and colors chosen by player index from separate win and play style sets. SetData picks a
 * style set, applies it and may play the win animations. When a row that showed a win is reused
 * for a non-win entry, its animations are stopped and reset.
 */
using System;
using System.Collections.Generic;
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Tools.Anims.AnimCore;
using SolreTec.Common.GameComponents.Colors;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Text = org.ElvoMex.Core.Translation.Text;
using Image = UnityEngine.UI.Image;

namespace RocketGame.UI
{
    /// <summary>
    /// Sprites and colors resolved for one row state, built by GetPlayerData.
    /// </summary>
    [Serializable]
    public class BotHistoryViewData
    {
        public Sprite bg;
        public Sprite place;
        public Sprite glow;
        
        public Color titleColor;
        public Color nameColor;
    }
    
    [Serializable]
    public class BotHistoryViewStateCollections
    {
        [SerializeField] private PlayerColorSpriteCollection _bg;
        [SerializeField] private PlayerColorSpriteCollection _place;
        [SerializeField] private PlayerColorSpriteCollection _placeMobile;
        [SerializeField] private PlayerColorSpriteCollection _glow;
        [SerializeField] private PlayerColorCollection _nameColor;
        [SerializeField] private PlayerColorCollection _titleColor;

        /// <summary>
        /// A negative player index is treated as 0, and the place sprite comes from the mobile
        /// collection when isMobile is set.
        /// </summary>
        public BotHistoryViewData GetPlayerData(int player, bool isMobile)
        {
            if (player < 0)
            {
                player = 0;
            }
            
            return new BotHistoryViewData
            {
                bg = _bg.GetSprite(player),
                titleColor = _titleColor.GetColor(player),
                glow = _glow.GetSprite(player),
                nameColor = _nameColor.GetColor(player),
                place = isMobile ? _placeMobile.GetSprite(player) : _place.GetSprite(player)
            };
        }
    }
    
    public class BotRocket : ABot
    {
        [SerializeField] private BotHistoryViewStateCollections _win;
        [SerializeField] private BotHistoryViewStateCollections _play;
        
        [Space]
        [SerializeField] private TMP_Text _tStatus;
        [SerializeField] private TMP_Text _tValue;
        [SerializeField] private TMP_Text _tName;

        [SerializeField] private Image _iPlace;
        [SerializeField] private Image _iBg;
        [SerializeField] private Image _iGlow;
        
        [Space]
        [SerializeField] private List<AxAnim> _winAnims;

        /// <summary>
        /// Records whether the row last showed a win, so ApplyCurrentView can detect a change from
        /// win to play.
        /// </summary>
        private bool _isWinState;
        private BotHistoryViewData _state;
        
        protected override void SetData(int player, string playerName, string betValue, string winValue, bool isWin,
            bool showWinAnim, bool mobile)
        {
            _tName.text = playerName;
            // A winning row shows the win amount; any other row shows the bet.
            _tValue.text = isWin ? winValue : betValue;
            _tStatus.text = Text.Get(isWin ? "app.game.bots.win" : "app.game.bots.play");
            
            _state = (isWin ? _win : _play).GetPlayerData(player, mobile);
            
            ApplyCurrentView(isWin);

            if (showWinAnim)
            {
                PlayWinAnim();
            }
        }

        private void PlayWinAnim()
        {
            _winAnims.ForEach(w =>
            {
                w.Play();
            });
        }

        private void ApplyCurrentView(bool isWin)
        {
            _tStatus.color = _state.titleColor;
            _tValue.color = _state.titleColor;
            _tName.color = _state.nameColor;

            _iPlace.sprite = _state.place;
            _iBg.sprite = _state.bg;
            _iGlow.sprite = _state.glow;

            // Win animations are stopped and reset only when a row goes from a win to a non-win,
            // so a refilled row does not keep a stale win effect.
            if (!isWin && _isWinState)
            {
                _winAnims.ForEach(w =>
                {
                    w.Stop();
                    w.ResetThis();
                });
            }
            
            _isWinState = isWin;
        }
    }
}
