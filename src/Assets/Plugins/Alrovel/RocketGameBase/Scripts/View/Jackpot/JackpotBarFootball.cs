/*
 * Shows the jackpot list from the model field "Jackpots" and plays jackpot win events on the
 * matching item. UpdateList orders the items, can move global jackpots to the middle, and is held
 * back for five seconds after a win so a refresh does not overwrite the win display;
 * UpdateJackpotsForce lifts that hold. While the bar is enabled, a coroutine sweeps a glow across
 * the active items forward and then back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using org.ElvoMex.Core;
using static org.ElvoMex.Core.Settings;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Lists;
using ZalmeNo.Internal.Proto.Cylarel;
using UnityEngine;

namespace RocketFootball.UI.Jp
{
    public class JackpotBarFootball : ItemsListPoolReactive<JackpotItemFootball, PEventJackpot>
    {
        /// <summary>
        /// The centre spacer is shown only when there are fewer items than this.
        /// </summary>
        [SerializeField] private int _itemsForDisableCenter = 6;
        [SerializeField] private float _glowDelay = 0.3f;
        [SerializeField] private float _glowBetweenWaveBack = 0.3f;
        [SerializeField] private float _glowPause = 1f;
        [SerializeField] private bool _setGlobalToCenter = true;
        [SerializeField] private RectTransform _emptySpaceForCenter;
        /// <summary>
        /// Time of the last win; list refreshes within five seconds of it are skipped.
        /// </summary>
        private DateTime _lockTime = DateTime.Now;

        protected override string Field => "Jackpots";

        public bool testCJP = false;

        public JackpotBarFootball()
        {
            AddEnable(OnEnableThis);
            AddDisable(OnDisableThis);
        }
        
        protected override void StartThis()
        {
            // Set ten seconds in the past so the first refresh is not held back.
            _lockTime = DateTime.Now.Subtract(TimeSpan.FromSeconds(10));
            base.StartThis();
            AutoBind<PGameEvent>("OnGameEvent", OnGameEvent);
            AutoBind("OnJackpotsUpdateForce", UpdateJackpotsForce);
        }
        
        private void OnEnableThis()
        {
            // The glow loop runs while enabled; OnDisableThis stops it.
            StartCoroutine(AnimGlow());
        }

        private void OnDisableThis()
        {
            StopAllCoroutines();
        }
        
        protected override void UpdateList()
        {
            var jp = Model.Get<List<PEventJackpot>>("Jackpots");

            if (jp is null || jp.Count == 0)
            {
                Hide();
                return;
            }

            // Sorting happens only if some item has a nonzero Order; OrderBy keeps ties in their
            // incoming order.
            if (jp.Any(j => j.Order != 0))
            {
                jp = jp.OrderBy(jp => jp.Order).ToList();
            }

            if (_setGlobalToCenter)
            {
                var globals = jp.Where(j => j.JpType == PEventJackpotType.Global).ToList();
                jp = jp.Where(j => j.JpType != PEventJackpotType.Global).ToList();
                // Globals go in the middle: 5 other items and 2 globals give itemBefore 2, so the
                // globals land at index 2 and 3, with 2 items before them and 3 after.
                int itemBefore = jp.Count / 2;
                for (int i = 0; i < globals.Count; i++)
                {
                    jp.Insert(itemBefore + i, globals[i]);
                }
            }

            var lockState =  (DateTime.Now - _lockTime) < TimeSpan.FromSeconds(5);
 
            // This runs before the hold check, so the panel is shown again even while refreshes
            // are held back.
            if (GetListUI.Any(i=>i.gameObject.activeSelf))
            {
                Show();
            }

            if (lockState)
            {
                return;
            }
            
            
            // The minimum-bet panel is shown if any jackpot has a nonzero MinBet.
            var anyMinBet = jp.Any(i => i.MinBet != 0);
            Model.Set("MinBetPanelActive", anyMinBet);

            RefreshList(jp);

            if(_emptySpaceForCenter != null)
            {
                // A large sibling index puts the spacer after the item rows.
                _emptySpaceForCenter.SetSiblingIndex(999);
                _emptySpaceForCenter.gameObject.SetActive(jp.Count<_itemsForDisableCenter);
            }
        }

        private void UpdateJackpotsForce()
        {
            // Backdating the time past the five-second hold makes the refresh apply at once.
            _lockTime = DateTime.Now.Subtract(TimeSpan.FromSeconds(10));
            UpdateList();
        }

        public void Hide()
        {
            Model.Set("JackpotPanelActive", false);
            gameObject.SetActive(false);
        }

        public void Show()
        {
            Model.Set("JackpotPanelActive", true);
            gameObject.SetActive(true);
        }


        protected virtual void OnGameEvent(PGameEvent ev)
        {
            ulong jackpotId;
            long amount;
            PEventJackpot jp;
            if (ev.Jackpot != null)
            {
                jackpotId = ev.Jackpot.Jackpot.JackpotId;
                amount = ev.Jackpot.Amount;
                jp = ev.Jackpot.Jackpot;
            }
            else if (ev.GlobalJackpot != null)
            {
                jackpotId = ev.GlobalJackpot.Jackpot.JackpotId;
                amount = ev.GlobalJackpot.Amount;
                jp = ev.GlobalJackpot.Jackpot;
                // Only global jackpots play the global win sound.
                Settings.Invoke("OnSoundManagerPlay", "jackpot_global");
            }
            else
            {
                return;
            }


            // Events are matched to items by JackpotId; an unknown id is logged and ignored.
            var jackpotBar = GetListUI.Find(i => i.JackpotId == jackpotId);

            if (jackpotBar == null)
            {
                Log.Error($"Jackpot with index {jackpotId} not found");
                return;
            }
            
            // Starts the five-second hold so list updates do not replace the win display.
            _lockTime = DateTime.Now;
            jackpotBar.SetWin(amount, (long)jp.Border);

            if (ev.GlobalJackpot != null)
            {
                // Global wins also send the item's position and the winner details to whoever
                // handles "OnJackpotStarNeedFly".
                Model.EventManager.Invoke("OnJackpotStarNeedFly", jackpotBar.transform.position, jp, ev.GlobalJackpot.ShopName, ev.GlobalJackpot.ClientId, ev.GlobalJackpot.Amount);
            }
        }
        /// <summary>
        /// Each wave waits _glowDelay after every active item. The backward wave runs only when
        /// more than one item is active, so with 3 active items and 0.3 s per item a full cycle
        /// takes 0.9 + 0.3 + 0.9 + 1 s. The waits at the end of each wave make the loop yield even
        /// when no item is active.
        /// </summary>
        private IEnumerator AnimGlow()
        {
            while (true)
            {
                for (var i = 0; i < GetListUI.Count; i++)
                {
                    if (GetListUI[i].GameObject.activeSelf)
                    {
                        if (GetListUI[i].GlowAnim != null) GetListUI[i].GlowAnim.Play();
                        yield return new WaitForSeconds(_glowDelay);
                    }
                }

                yield return new WaitForSeconds(_glowBetweenWaveBack);

                if (GetListUI.Count(obj => obj.GameObject.activeSelf) > 1)
                {
                    for (int i = GetListUI.Count - 1; i >= 0; i--)
                    {
                        if (GetListUI[i].GameObject.activeSelf)
                        {
                            if (GetListUI[i].GlowAnim != null)
                                GetListUI[i].GlowAnim.Play();
                            yield return new WaitForSeconds(_glowDelay);
                        }
                    }
                }

                yield return new WaitForSeconds(_glowPause);
            }
        }
    }
}
