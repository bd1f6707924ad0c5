/*
 * Spawns and pools the flying drops: bot payout drops, per-player payout drops and per-player gift
 * balls, all starting over one point in the 3D scene. That point is projected to screen space by
 * the 3D camera and back into the overlay camera's world, so each 2D drop appears over the 3D
 * spot. Bot drop events are queued and released one at a time, _delaySpawn apart. Gift-ball
 * changes compare the model's GiftBalls list with the live balls: new indices get a ball, and
 * balls whose index left the list are hidden. Bet status clears the queue, and Lose status moves
 * the spawn point.
 */
using System.Collections.Generic;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Utils;
using RocketFootball.ObjectPool;
using RocketGame.UI.State;
using SolreTec;
using UniRx;
using UnityEngine;

namespace RocketFootball.Drop
{
    public class FootballDropSystem : ARocketStateBehaviour
    {
        [SerializeField]
        private Camera _3dCamera;
        [SerializeField]
        private Camera _overlayCamera;

        [SerializeField]
        private FootballDrop _botSkin;
        [SerializeField]
        private FootballDropPlayer _playerSkin;
        [SerializeField]
        private FootballDropBallPlayer _playerBallDrop;

        [SerializeField]
        private Transform _manPlayerContainer;
        [SerializeField]
        private Transform _manContainer;
        [SerializeField]
        private Transform _manDropPoint;

        [SerializeField]
        private Transform _anchorOtherDrops;
        [SerializeField]
        private float _delaySpawn = 0.05f;

        [SerializeField]
        private float _scaleMinimum = 0.8f;

        /// <summary>
        /// One pending bot drop: its amount and currency.
        /// </summary>
        private class DropData
        {
            public long Value;
            public string Cur;
        }

        /// <summary>
        /// FIFO of pending bot drops; replaced by an empty queue on Bet status.
        /// </summary>
        private Queue<DropData> _queue = new Queue<DropData>();

        /// <summary>
        /// True while the _delaySpawn wait after a spawn is running; blocks further spawns until
        /// the path clears it.
        /// </summary>
        bool _delay;

        private GameObjectPool<FootballDrop> _botDropPool;
        private GameObjectPool<FootballDropPlayer> _playerDropPool;

        private GameObjectPool<FootballDropBallPlayer> _playerBallsPool;
        /// <summary>
        /// Balls currently shown for players; entries are removed as soon as they are told to hide.
        /// </summary>
        private readonly List<FootballDropBallPlayer> _playerBalls = new List<FootballDropBallPlayer>(4);
        private bool _isLoseState;

        /// <summary>
        /// In lose state, the spawn uses _manDropPoint's local position with x and z zeroed,
        /// transformed by its parent. A local (3, 2, 5) becomes parent-space (0, 2, 0), so the same
        /// height is kept but centred. Otherwise the point's own world position is used.
        /// </summary>
        private Vector3 BallWorldPos => _isLoseState ? _manDropPoint.parent.TransformPoint(_manDropPoint.localPosition.SetX(0).SetZ(0)) : _manDropPoint.position;

        public FootballDropSystem()
        {
            // Registers AwakeThis with the base's awake step.
            AddAwake(AwakeThis);
        }

        private void AwakeThis()
        {
            // Each pool instantiates from its prefab under the given container; preloading starts
            // when the returned observable is subscribed.
            _botDropPool = new GameObjectPool<FootballDrop>(_botSkin, _manContainer);
            _botDropPool.PreloadAsync(4, 4).Subscribe();

            _playerDropPool = new GameObjectPool<FootballDropPlayer>(_playerSkin, _manPlayerContainer);
            _playerDropPool.PreloadAsync(4, 4).Subscribe();

            _playerBallsPool = new GameObjectPool<FootballDropBallPlayer>(_playerBallDrop, _manPlayerContainer);
            _playerBallsPool.PreloadAsync(2, 2).Subscribe();
        }

        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind<long, string, string, int>("OnManDropPlayer", OnManDropPlayer);
            AutoBind<long, string, string>("OnManDropEvent", OnManDropEvent);
            AutoBind("OnGiftBallsChanged", OnGiftBallsChanged);
            AutoBind("OnActivePlayerIndexesChanged", OnActivePlayerIndexesChanged);
        }

        private void OnManDropPlayer(long value, string takeName, string cur, int playerIndex)
        {
            // A payout drop spawns only if the model has a P{index}Anchor transform for that
            // player.
            var anchor = org.ElvoMex.Core.Settings.Model.Get<Transform>($"P{playerIndex}Anchor", null);
            if (!anchor) return;

            var screenPoint = _3dCamera.WorldToScreenPoint(BallWorldPos);
            // Screen point from the 3D camera is turned into a world point for the overlay camera,
            // with z forced to -1.
            var planePoint = _overlayCamera.ScreenToWorldPoint(screenPoint).SetZ((-1));

            var newManPlayer = _playerDropPool.Rent();
            var trans = newManPlayer.transform;
            trans.position = planePoint;
            trans.rotation = UnityEngine.Quaternion.identity;
            // Size depends on the player count (see GetScaleFactor).
            trans.localScale = GetScaleFactor();
            newManPlayer.SetValue(value, cur);
            newManPlayer.SetSkin(playerIndex);
            // The drop returns itself to the pool once its move and fade are done.
            newManPlayer.SetMove(anchor, () => {
                _playerDropPool.Return(newManPlayer);
            });
            newManPlayer.OnStart();
        }

        private void OnManDropEvent(long value, string cur, string takeName)
        {
            _queue.Enqueue(new DropData(){ Value = value, Cur = cur });
            ApplySpawn();
        }

        private void ApplySpawn()
        {
            // Nothing happens while a spawn delay is running or when the queue is empty.
            if (_delay || _queue.Count <= 0)
            {
                return;
            }

            // If a current state exists and is not Play, nothing is dequeued; queued drops wait
            // until the next ApplySpawn call, which only a new event or a finished delay triggers.
            if (StateCurrent != null && StateCurrent.Status != ZalmeNo.Internal.Proto.Cylarel.PEventGameState.Play)
            {
                return;
            }
            _delay = true;

            var data = _queue.Dequeue();

            var screenPoint = _3dCamera.WorldToScreenPoint(BallWorldPos);
            var planePoint = _overlayCamera.ScreenToWorldPoint(screenPoint).SetZ((-1));

            var newMan = _botDropPool.Rent();
            var trans = newMan.transform;
            trans.position = planePoint;
            trans.rotation = UnityEngine.Quaternion.identity;
            trans.localScale = GetScaleFactor();
            newMan.SetValue(data.Value, data.Cur);

            newMan.SetMove(_anchorOtherDrops, () => {
                _botDropPool.Return(newMan);
            });
            newMan.OnStart();

            Log.Debug($"<color=red>Drop value:</color> {data.Value} {data.Cur}");

            // After _delaySpawn (0.05 s by default), clears the flag and calls itself again, so
            // three queued drops appear 0.05 s apart until the queue is drained.
            Path = CPath.Create().Wait(_delaySpawn).Action(() => {
                _delay = false;
                ApplySpawn();
            });
        }

        private void OnActivePlayerIndexesChanged()
        {
            // Re-runs the gift-ball check 0.1 s after the set of active players changes.
            CreateNewPath(false).Wait(0.1f).Action(OnGiftBallsChanged);
        }

        private void OnGiftBallsChanged()
        {
            var list = Model.Get<List<int>>("GiftBalls", null);
            if (list != null && list.Count > 0)
            {
                foreach (var index in list)
                {
                    // NewBallDropped marks a player who already has a ball; OnBallDrop sets it,
                    // and the ball clears it when it is destroyed.
                    if (!Model.GetBool(CommonUtils.Field(index, "NewBallDropped"), false))
                        OnBallDrop(index);
                }
            }

            // Walks backwards so RemoveAt does not skip entries; if GiftBalls is null, every ball
            // is hidden.
            for (var i = _playerBalls.Count - 1; i >= 0; i--)
            {
                if (list == null || !list.Contains(_playerBalls[i].PlayerIndex))
                {
                    _playerBalls[i].OnNeedHideBall();
                    _playerBalls.RemoveAt(i);
                }
            }
        }

        private void OnBallDrop(int playerIndex)
        {
            var list = Model.Get<List<int>>("ActivePlayerIndexes", null);
            // Balls are dropped only for players in ActivePlayerIndexes.
            if (list == null || !list.Contains(playerIndex))
                return;

            var anchor = org.ElvoMex.Core.Settings.Model.Get<Transform>(CommonUtils.Field(playerIndex, "BallAnchor"), null);
            if (!anchor)
                return;

            // Marked before spawning, so repeated GiftBalls notifications do not create a second
            // ball for the same player.
            Model.Set(CommonUtils.Field(playerIndex, "NewBallDropped"), true);

            var screenPoint = _3dCamera.WorldToScreenPoint(BallWorldPos);
            var planePoint = _overlayCamera.ScreenToWorldPoint(screenPoint).SetZ(-10);

            FootballDropBallPlayer newBall = _playerBallsPool.Rent();
            newBall.transform.position = planePoint;
            newBall.transform.rotation = UnityEngine.Quaternion.identity;
            // After the world placement, local z is forced to -10, so the depth is measured in the
            // parent's space.
            newBall.transform.localPosition = newBall.transform.localPosition.SetZ(-10);

            newBall.transform.localScale = GetScaleFactor();
            // SetPlayerIndex comes first because it binds the status handler and PlayMove reads
            // the index to find the anchor; OnStart then supplies the pool-return callback.
            newBall.SetPlayerIndex(playerIndex);
            newBall.PlayMove();
            newBall.OnStart(() => {
                _playerBallsPool.Return(newBall);
            });
            _playerBalls.Add(newBall);
        }

        protected override void SetBetStatus()
        {
            _isLoseState = false;
            Path = CPath.Create();
            // Pending bot drops are discarded by swapping in a new queue.
            _queue = new Queue<DropData>();
        }

        protected override void SetPlayStatus()
        {
            _isLoseState = false;
        }

        protected override void SetLoseStatus()
        {
            _isLoseState = true;
        }

        private Vector3 GetScaleFactor()
        {
            // Scale = Lerp(_scaleMinimum, 1, InverseLerp(8, 5, count)), defaulting to 5 players. 5
            // or fewer players give 1, 8 or more give _scaleMinimum, and 6 give 0.8 + 0.2·(2/3) ≈
            // 0.933 with the default minimum.
            return Vector3.one * Mathf.Lerp(_scaleMinimum, 1, Mathf.InverseLerp(8, 5, Model.GetInt("PlayersCount", 5)));
        }
    }
}
