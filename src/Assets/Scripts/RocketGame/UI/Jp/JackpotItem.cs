/*
 * Pooled list entry for one jackpot. It chooses between a regular view and a global view, and
 * shows the jackpot's accumulated value, name and min bet. SetWin runs a timed sequence: it shows
 * the win amount in the Win state and raises the sort order, returns to Ready with an optional
 * next value, and then restores the sort order. During that sequence a lock keeps list refreshes
 * from overwriting the value or the name.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Anims.AnimCore;
using org.ElvoMex.Tools.Lists;
using org.ElvoMex.UI.Interfaces;
using SolreTec;
using ZalmeNo.Internal.Proto.Cylarel;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.UI.Jp
{
    public class JackpotItem : MonoBehaviourTool, IPoolableItem<PEventJackpot>
    {
        [SerializeField] private JackpotItemView _simpleView;

        [SerializeField] private JackpotItemView _globalView;

        [SerializeField] private LayoutElement _layoutElement;

        [SerializeField] private Canvas _sortingGroup;

        [SerializeField] private float _winTime = 3;
        [SerializeField] private int _sortOrder = 90;

        public ulong JackpotId { get; private set; }
        public GameObject GameObject => gameObject;
        /// <summary>
        /// Null when no view has been chosen yet, or when the view is not in the Ready state.
        /// </summary>
        public AxAnim GlowAnim => _currentView?.GlowAnim;

        protected JackpotItemView _currentView;

        private bool _lockRefreshValue;

        public virtual void SetData(PEventJackpot data, int index)
        {
            // The view is chosen again on every SetData, so a pooled item can switch between
            // global and regular.
            EnableGlobalJpView(data.JpType == PEventJackpotType.Global);

            _layoutElement.preferredWidth = _currentView.Size.x;

            SetValue((long)data.Accumulate);
            SetName(data.JackpotName.ToUpper());

            JackpotId = data.JackpotId;

            _currentView.SetMinBet((long)data.MinBet);

            // The state is forced to Ready only on first use; an item in the Win state keeps it
            // through refreshes.
            if (_currentView.CurrentStateType == EJackpotItemState.None)
            {
                _currentView.SetState(EJackpotItemState.Ready);
            }
        }

        /// <summary>
        /// next below zero means no follow-up value. The timeline is _winTime (3 s by default) in
        /// Win, then 3 s more in Ready with the raised sort order. After that the sort order is
        /// restored and the lock released, so refreshes resume about 6 s after the win.
        /// </summary>
        public void SetWin(long amount, long next = -1)
        {
            _lockRefreshValue = true;
            Path = CPath.Create()
                .Action(() =>
                {
                    SetValue(amount, true);
                    _currentView.SetState(EJackpotItemState.Win);

                    _sortingGroup.sortingOrder = _sortOrder + 1;
                })
                .Wait(_winTime)
                .Action(() =>
                {
                    _currentView.SetState(EJackpotItemState.Ready);

                    if (next > -1)
                    {
                        SetValue(next, true);
                    }
                })
                .Wait(3)
                .Action(() =>
                {
                    _sortingGroup.sortingOrder = _sortOrder;
                    _lockRefreshValue = false;
                });
        }

        private void EnableGlobalJpView(bool global)
        {
            _currentView = global ? _globalView : _simpleView;

            _globalView.gameObject.SetActive(global);
            _simpleView.gameObject.SetActive(!global);
        }

        /// <summary>
        /// hard bypasses the win lock; only SetWin passes it.
        /// </summary>
        private void SetValue(long amount, bool hard = false)
        {
            if (_lockRefreshValue && !hard)
            {
                return;
            }

            _currentView.SetValue(GameUtils.GetFormattedValueString(amount));
        }

        /// <summary>
        /// Unlike SetValue, this has no bypass, so the name is frozen for the whole win sequence.
        /// </summary>
        private void SetName(string jpName)
        {
            if (_lockRefreshValue)
            {
                return;
            }

            _currentView.SetName(jpName);
        }
    }
}
