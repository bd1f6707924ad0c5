/*
 * Fills one pooled jackpot entry from a PEventJackpot and plays its win sequence. SetData picks
 * the global view when the jackpot has a JpKey and the simple view otherwise, then writes width,
 * amount, name and minimum bet into it. SetWin shows a win amount for a while and holds back
 * SetData's amount and name until the sequence ends. SetData must run before SetWin, which uses
 * the view SetData picks.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Anims.AnimCore;
using org.ElvoMex.Tools.Lists;
using SolreTec;
using ZalmeNo.Internal.Proto.Cylarel;
using UnityEngine;
using UnityEngine.UI;

namespace RocketFootball.UI.Jp
{
    public class JackpotItemFootball : MonoBehaviourTool, IPoolableItem<PEventJackpot>
    {
        #region Fields
        
        [SerializeField]
        private JackpotItemViewFootball _simpleView;
        [SerializeField]
        private JackpotItemViewFootball _globalView;
        [SerializeField]
        private LayoutElement _layoutElement;
        [SerializeField]
        private float _winTime = 3f;
        [SerializeField]
        private Canvas _sortingGroup;
        [SerializeField]
        private int _sortOrder = 90;
        
        private JackpotItemViewFootball _currentView;
        
        /// <summary>
        /// Set for the whole win sequence; while true, SetValue ignores calls without hard, and
        /// SetName ignores all calls.
        /// </summary>
        private bool _lockRefreshValue;
        
        public ulong JackpotId { get; private set; }
        public GameObject GameObject => gameObject;
        /// <summary>
        /// Null before a view is chosen, and also null unless that view is in its Ready state.
        /// </summary>
        public AxAnim GlowAnim => _currentView?.GlowAnim;

        #endregion
        
        
        #region Public
        
        
        public void SetData(PEventJackpot data, int index)
        {
            EnableCjpView(!string.IsNullOrEmpty(data.JpKey));
            _layoutElement.preferredWidth = _currentView.Size.x;

            SetValue((long)data.Accumulate);
            SetName(data.JackpotName.ToUpper());
            // JackpotId and the minimum bet still update during a win sequence; only the amount
            // and name are held.
            JackpotId = data.JackpotId;
            _currentView.SetMinBet((long)data.MinBet);

            // Only a fresh view in its Non state is moved to Ready, so a later refresh does not
            // end a running Win state.
            if (_currentView.CurrentStateType == EJackpotItemStateFootball.Non)
            {
                _currentView.SetState(EJackpotItemStateFootball.Ready);
            }
        }
        
        public void SetWin(long amount, long next = -1)
        {
            _lockRefreshValue = true;
            // With default values, the win amount and Win state show for _winTime (3 seconds),
            // then the item returns to Ready with the next amount, and after 3 more seconds the
            // sort order is restored and updates resume: six seconds in all.
            Path = CPath.Create().Action(() =>
                {
                    SetValue(amount, true);
                    _currentView.SetState(EJackpotItemStateFootball.Win);
                    if (_sortingGroup)
                    {
                        // One above the usual order, so this entry draws over its siblings during
                        // the win.
                        _sortingGroup.sortingOrder = _sortOrder + 1;
                    }
                }).Wait(_winTime)
                .Action(() =>
                {
                    _currentView.SetState(EJackpotItemStateFootball.Ready);
                    // The default of -1 keeps the win amount on show after the Win state ends;
                    // SetWin(5000, 1200) switches to 1200 instead.
                    if (next > -1)
                    {
                        SetValue(next, true);
                    }
                })
                .Wait(3f)
                .Action(() =>
                {
                    if (_sortingGroup)
                    {
                        _sortingGroup.sortingOrder = _sortOrder;
                    }
                    _lockRefreshValue = false;
                });
        }
        
        #endregion
        
        #region Private


        private void EnableCjpView(bool global)
        {
            _currentView = global ? _globalView : _simpleView;

            _globalView.gameObject.SetActive(global);
            _simpleView.gameObject.SetActive(!global);
        }
        
        private void SetValue(long amount, bool hard = false)
        {
            if (_lockRefreshValue && !hard)
            {
                return;
            }
            
            var value = GameUtils.GetFormattedValueString(amount);
            _currentView.SetValue(value);
        }
        
        private void SetName(string jpName)
        {
            if (_lockRefreshValue)
            {
                return;
            }
            _currentView.SetName(jpName);
        }

        #endregion
    }
}
