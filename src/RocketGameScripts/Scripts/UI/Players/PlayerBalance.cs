/*
 * Shows a player's balance and animates it counting up, while letting callers freeze the text.
 * _balance tracks the latest model value and _balanceDisplayed the value last shown.
 * OnBalanceChanged updates both unless the text setter is blocked. AnimCounterBalance later counts
 * from the displayed value to the latest one and then clears the local block. Subclasses supply
 * the balance, currency and outer block flag, and SendStatsChangeBalance reports each value that
 * becomes visible.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Core.Utils;
using org.ElvoMex.Tools.Anims.AnimCore;
using RocketGame.Tools;
using SolreTec;
using UnityEngine;

namespace RocketGame.UI.Players
{
    public abstract class PlayerBalance : Binder
    {
        [SerializeField] protected TextMPCacheSetter _tBalance;
        [SerializeField] protected RocketTextAnimCounterMP _tBalanceAnim;
        [SerializeField] protected AxAnim _animBalanceBack;
        
        /// <summary>
        /// True when either the subclass's outer flag or the local animation flag is set.
        /// </summary>
        private bool BalanceUpdateBlock => OuterBalanceBalanceBlock || _localBalanceUpdateBlock;
        
        private long _balance;
        private long _balanceDisplayed;
        private bool _localBalanceUpdateBlock;

        protected abstract string Currency { get; }
        protected abstract long Balance { get; }
        protected abstract bool OuterBalanceBalanceBlock { get; }

        protected override void BindOnStart() {
            base.BindOnStart();

            AutoBind("OnFormatRefresh", OnBalanceChanged);
            OnBalanceChanged();
        }

        protected void OnBalanceChanged() {
            var balance = Balance;
            _balance = balance;
            
            // While blocked, the new value is kept in _balance but not marked as displayed, so the
            // next count-up starts from the old number.
            if (!_tBalance.BlockSetText) {
                _balanceDisplayed = balance;
                SendStatsChangeBalance(balance);
            }
            
            // Negative balances display as zero, and a balance of zero or below is drawn at 0.8
            // alpha.
            _tBalance.SetText(GameUtils.GetFormattedValueString(Math.Max(0, balance), Currency));
            _tBalance.SetColor(balance > 0 ? Color.white : StaticUtils.SetA(Color.white, 0.8f));
        }

        protected void OnBalanceUpdateBlock() {
            _tBalance.BlockSetText = BalanceUpdateBlock;
        }
        
        public void SetLocalBalanceBlock(bool block) {
            _localBalanceUpdateBlock = block;
            OnBalanceUpdateBlock();
        }
        
        public void AnimCounterBalance(float timeTextAnim) {
            if (_animBalanceBack != null) {
                _animBalanceBack.Play();
            }

            // Resets the counter to the last shown value so the count-up visibly starts there.
            _tBalanceAnim.SetHardText(_balanceDisplayed);
                
            _tBalanceAnim.SetTextAnim(timeTextAnim, Math.Max(0, _balance), Currency);
            _tBalanceAnim.ColorAnim(timeTextAnim);
            // The scale animation gets fractions 0.2, 0.2 and 0.6 of the total time plus 1.1; for
            // 0.5 s that is 0.1, 0.1 and 0.3.
            _tBalanceAnim.ScaleAnim(timeTextAnim * 0.2f, timeTextAnim * 0.2f, timeTextAnim * 0.6f, 1.1f);

            Path = CPath.Create()
                .Wait(timeTextAnim).Action(() => {
                    _balanceDisplayed = _balance;
                    SetLocalBalanceBlock(false);
                    
                    SendStatsChangeBalance(_balance);
                });
        }
        
        public void AnimCounterWithDelay(float delay, float time) {
            // The block is set at once, not after the delay, so balance updates arriving during
            // the wait do not move the text ahead of the animation.
            SetLocalBalanceBlock(true);
            Path = CPath.Create().Wait(delay).Action(() => AnimCounterBalance(time));
        }

        public void OnBalanceUpAnim() {
            var timeTextAnim = 0.5f;
            
            SetLocalBalanceBlock(true);
            AnimCounterBalance(timeTextAnim);
        }

        protected virtual void SendStatsChangeBalance(long newBalance) { }

        protected virtual void Bind() { }

        protected virtual void UnBind() { }
    }
}
