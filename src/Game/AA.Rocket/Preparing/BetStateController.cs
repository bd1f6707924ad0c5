/*
 * Shows the rocket on its pad during the bet phase and launches it upward as the countdown ends.
 * Entering bet, by state change or by enabling while in bet, resets the start pose and fire. It
 * then computes the seconds until play from the server times, schedules the launch and broadcasts
 * DoChangeScreenAnimation with that duration. Play and lose stop the path and fire and hide the
 * container. The skin builder is initialized once and updated from the model's Skin on the
 * UpdateRocketSkin event.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using RocketGame.Game.Base.Binders.Components;
using RocketGame.Skin;
using RocketGame.Game.Base.Animation;
using RocketGame.UI.State;
using SolreTec.Common.Internal.Middleware;
using SolreTec.RocketGame.Skin;
using System.Collections.Generic;
using UnityEngine;

namespace RocketGame.Preparing
{
    public class RocketBetState : ARocketStateBehaviour
    {
        [SerializeField] protected float timeFlyOutStart = 1f;
        [SerializeField] protected float timeFlyOutDuration = 1f;

        [SerializeField] protected ParticleSystem startFire;
        [SerializeField] protected RectTransform rocket;
        [SerializeField] protected GameObject container;

        [Space(5)]
        [SerializeField] protected ARocketSkinBuilder _skinBuilder;

        [SerializeField] protected Vector2 _rocketStartAnchor;

        protected float _lastPos = 0f;

        public RocketBetState()
        {
            AddAwake(Initialize);
            AddEnable(EnableThis);
        }

        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind("UpdateRocketSkin", () => UpdateSkin(Model.Get<MwGameSkin>("Skin")?.SkinElements));
        }

        /// <summary>
        /// The flag makes repeated calls run Initialize_Inner only once.
        /// </summary>
        public void Initialize()
        {
            if (_isInited)
            {
                return;
            }
            _isInited = true;
            Initialize_Inner();
        }

        private bool _isInited = false;
        protected virtual void Initialize_Inner()
        {
            Stop();
            if (_skinBuilder)
            {
                _skinBuilder.Initialize();
            }
        }

        protected void EnableThis()
        {
            var state = StateModel;
            if (state.Status == ZalmeNo.Internal.Proto.Cylarel.PEventGameState.Bet)
            {
                SetBetInner(state);
            }
        }

        protected override void SetBetStatus()
        {
            SetBetInner(StateCurrent);
        }

        private void SetBetInner(MwGameState state)
        {
            SetStartState();
            // Server times are in milliseconds; EndTime − CurrentTime = 5000 gives 5 s.
            var timeToPlay = (state.EndTime - state.CurrentTime) / 1000f;
            Run(timeToPlay);

            Model.EventManager.Invoke("DoChangeScreenAnimation", timeToPlay);
        }

        protected override void SetPlayStatus()
        {
            Stop();
        }

        protected override void SetLoseStatus()
        {
            Stop();
        }

        protected virtual void Run(float timeToPlay)
        {
            if (!rocket) return;

            // Waits until timeFlyOutStart before play (not below 0) and stops the fire. It then
            // eases SetPos from 0 to 1 with circ ease-in over timeFlyOutDuration and hides the
            // container. With 5 s left and both defaults at 1, it waits 4 s and flies for 1 s.
            Path = EasingPath.EasingCircEaseIn(CPath.Create().Wait(Mathf.Max(0, timeToPlay - timeFlyOutStart))
                    .Action(() =>
                    {
                        if (startFire != null)
                        {
                            startFire.Stop();
                        }
                    }), timeFlyOutDuration, 0f, 1f, SetPos)
                .Action(() =>
                {
                    if (container)
                    {
                        container.SetActive(false);
                    }
                });
        }

        protected virtual void SetStartState()
        {
            SetPos(0f);
            if (container)
            {
                container.SetActive(true);
            }
            PlayStartFire();
        }

        protected virtual void Stop()
        {
            Path = null;
            if (container)
            {
                container.SetActive(false);
            }
            if (startFire != null)
            {
                startFire.Stop();
            }
        }

        protected virtual void SetPos(float value)
        {
            if (!rocket) return;
            _lastPos = value;
            var rect = rocket;
            // The value is added to the start anchor's y, so 1 moves the rocket one full parent
            // height up. Equal min and max make it a point anchor.
            var anchorValue = new Vector2(_rocketStartAnchor.x, _rocketStartAnchor.y + value);
            rect.anchorMin = anchorValue;
            rect.anchorMax = anchorValue;
        }

        protected virtual void PlayStartFire()
        {
            if (!startFire) return;
            startFire.Play();
        }

        public void UpdateSkin(IList<int> skinParams)
        {
            if (_skinBuilder)
            {
                _skinBuilder.UpdateSkin(skinParams);
            }
        }
    }
}
