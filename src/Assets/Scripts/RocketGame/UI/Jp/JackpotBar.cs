/*
 * Shows the jackpot list from the model's "Jackpots" entry, reorders it so global jackpots sit in
 * the middle, and plays win feedback when a game event reports a jackpot hit. Items come from the
 * pooled list base class through RefreshList. A win stamps _lockTime, and for the next five
 * seconds UpdateList skips refreshing so the win display is not overwritten. While the bar is
 * enabled, a coroutine runs a glow wave across the visible items, forward and then back.
 */
using System.Collections;
using System.Linq;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Event;
using org.ElvoMex.Core.Event.DataProviderLight;
using org.ElvoMex.Tools.Lists;
using ZalmeNo.Internal.Proto.Cylarel;
using UnityEngine;

namespace RocketGame.UI.Jp
{
    public class JackpotBar : ItemsListPoolReactive<JackpotItem, PEventJackpot>
    {
        [SerializeField] private RectTransform _emptySpaceForCenter;

        /// <summary>
        /// Model key for this list; UpdateList reads the same "Jackpots" key directly.
        /// </summary>
        protected override string Field => "Jackpots";

        [SerializeField] private int _itemsForDisableCenter = 6;
        [SerializeField] private float _glowDelay = 0.3f;
        [SerializeField] private float _glowBetweenWaveBack = 0.3f;
        [SerializeField] private float _glowPause = 1;

        [SerializeField] private bool _setGlobalToCenter = true;

        /// <summary>
        /// Time of the last jackpot win; UpdateList skips list refreshes for five seconds after it.
        /// </summary>
        private System.DateTime _lockTime = System.DateTime.Now;

        public JackpotBar()
        {
            AddEnable(OnEnableThis);
            AddDisable(OnDisableThis);
        }

        protected override void StartThis()
        {
            // Set ten seconds in the past so the first list update, which runs before any win, is
            // not inside the five-second lock.
            _lockTime = System.DateTime.Now.Subtract(System.TimeSpan.FromSeconds(10));

            base.StartThis();

            this.AutoBind<PGameEvent>("OnGameEvent", OnGameEvent);
        }

        private void OnEnableThis()
        {
            StartCoroutine(AnimGlow());
        }

        private void OnDisableThis()
        {
            StopAllCoroutines();
        }

        protected override void UpdateList()
        {
            var data = Model.Get<System.Collections.Generic.List<PEventJackpot>>("Jackpots");

            if (data == null || data.Count == 0)
            {
                Hide();
                return;
            }

            // Sorts by Order only if some jackpot has a non-zero Order; OrderBy is stable, so
            // equal orders keep their incoming sequence.
            if (data.Any(j => j.Order != 0))
            {
                data = data.OrderBy(jp => jp.Order).ToList();
            }

            if (_setGlobalToCenter)
            {
                var globals = data.Where(j => j.JpType == PEventJackpotType.Global).ToList();
                data = data.Where(j => !(j.JpType == PEventJackpotType.Global)).ToList();

                // Globals are inserted at the middle of the remaining items. With five regular
                // jackpots, center is 2, so two globals land at indexes 2 and 3 and the regular
                // items keep their order around them.
                var center = data.Count / 2;
                for (int i = 0; i < globals.Count; i++)
                {
                    data.Insert(center + i, globals[i]);
                }
            }

            // Computed before the Show check, but only used after it, so the panel can still be
            // shown during the lock.
            var blockShow = (System.DateTime.Now - _lockTime) < System.TimeSpan.FromSeconds(5);
            if (GetListUI.Any(i => i.gameObject.activeSelf))
            {
                Show();
            }

            // While the lock is on, the min-bet flag, the items and the spacer are left as they
            // were.
            if (blockShow)
            {
                return;
            }

            var hasMinBet = data.Any(i => i.MinBet != 0);
            Model.Set("MinBetPanelActive", hasMinBet);

            RefreshList(data);

            // The spacer is moved to the end of its parent and shown only when there are fewer
            // items than _itemsForDisableCenter (six by default).
            if (_emptySpaceForCenter != null)
            {
                _emptySpaceForCenter.SetSiblingIndex(999);
                _emptySpaceForCenter.gameObject.SetActive(data.Count < _itemsForDisableCenter);
            }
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

        /// <summary>
        /// Jackpot is checked before GlobalJackpot, so an event carrying both is handled as a
        /// regular win with no global sound or star. An event with neither is ignored.
        /// </summary>
        protected virtual void OnGameEvent(PGameEvent ev)
        {
            ulong jackpotId = 0;
            long winValue = 0;
            PEventJackpot jp = null;

            if (ev.Jackpot != null)
            {
                jackpotId = ev.Jackpot.Jackpot.JackpotId;
                winValue = ev.Jackpot.Amount;
                jp = ev.Jackpot.Jackpot;
            }
            else if (ev.GlobalJackpot != null)
            {
                jackpotId = ev.GlobalJackpot.Jackpot.JackpotId;
                winValue = ev.GlobalJackpot.Amount;
                jp = ev.GlobalJackpot.Jackpot;

                Settings.Invoke("OnSoundManagerPlay", "jackpot_global");
            }
            else
            {
                return;
            }

            var jackpot = GetListUI.Find(i => i.JackpotId == jackpotId);

            if (jackpot == null)
            {
                Log.Error($"Jackpot with index {jackpotId} not found");
                return;
            }

            // Stamped only after a matching item is found, so an unknown id does not block list
            // refreshes.
            _lockTime = System.DateTime.Now;

            // The "jp" sound is stopped first so that a second win restarts it.
            Settings.Invoke("OnSoundManagerStop", "jp");
            Settings.Invoke("OnSoundManagerPlay", "jp");

            // Border is passed as the value the item shows once the win state ends.
            jackpot.SetWin(winValue, (long)jp.Border);

            if (ev.GlobalJackpot != null)
            {
                // Only global wins send a star from this item's world position, together with the
                // winner's shop, client and amount.
                Model.EventManager.Invoke("OnJackpotStarNeedFly", jackpot.transform.position, jp, ev.GlobalJackpot.ShopName, ev.GlobalJackpot.ClientId, ev.GlobalJackpot.Amount);
            }
        }

        /// <summary>
        /// Plays each active item's glow in order, waiting _glowDelay after every active item even
        /// when it has no glow animation. If more than one item is active, it waits
        /// _glowBetweenWaveBack and runs the same wave in reverse, then waits _glowPause. With
        /// three active items and the default timings, one cycle takes 0.9 + 0.3 + 0.9 + 1 = 3.1
        /// seconds. Items outside the Ready state return a null GlowAnim and are skipped silently.
        /// </summary>
        private IEnumerator AnimGlow()
        {
            while (true)
            {
                for (var i = 0; i < GetListUI.Count; i++)
                {
                    if (GetListUI[i].GameObject.activeSelf)
                    {
                        if (GetListUI[i].GlowAnim != null)
                        {
                            GetListUI[i].GlowAnim.Play();
                        }

                        yield return new WaitForSeconds(_glowDelay);
                    }
                }

                yield return new WaitForSeconds(_glowBetweenWaveBack);
                if (GetListUI.Count(obj => obj.GameObject.activeSelf) > 1)
                {
                    for (var i = GetListUI.Count - 1; i >= 0; i--)
                    {
                        if (GetListUI[i].GameObject.activeSelf)
                        {
                            if (GetListUI[i].GlowAnim != null)
                            {
                                GetListUI[i].GlowAnim.Play();
                            }

                            yield return new WaitForSeconds(_glowDelay);
                        }
                    }
                }

                yield return new WaitForSeconds(_glowPause);
            }
        }
    }
}
