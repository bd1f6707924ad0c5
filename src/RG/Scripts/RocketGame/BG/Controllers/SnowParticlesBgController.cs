/*
 * Shows snow particles during the betting phase while enough betting time remains. Each applied
 * bet state computes the seconds left. If at least _betTimeStop remain and the snow is not yet
 * running, it randomly toggles noise, prewarms and plays the particles, and schedules a stop for
 * when _betTimeStop seconds are left. Play, lose and disable cancel the pending stop and halt the
 * particles. _wasStarted keeps repeated bet updates from restarting or re-rolling the snow.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Utils;
using RocketGame.UI.State;
using RocketGame.Web;
using RocketGame.WebSocket;
using RocketGame.WebSocket.Requests;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;
using UnityEngine;
using Random = UnityEngine.Random;

namespace RocketGame
{
    namespace Bg
    {
        public class SnowParticlesBgController : ARocketStateBehaviour
        {
            [SerializeField] private ParticleSystem _particles;
            [SerializeField] private float _betTimeStop = 2;
            /// <summary>
            /// Chance per shown round that the noise module is enabled.
            /// </summary>
            [SerializeField, Range(0, 1)] private float _noiseProbability = 0.5f;
            
            /// <summary>
            /// True while the snow is playing from a bet state; it guards start and stop so each
            /// happens once per showing.
            /// </summary>
            private bool _wasStarted;

            protected SnowParticlesBgController()
            {
                AddDisable(OnDisableThis);
            }
            
            private void OnDisableThis()
            {
                Path?.StopPath();
                Path = null;
                
                _wasStarted = false;
                // Stop(true) also halts child particle systems.
                _particles.Stop(true);
            }
            
            /// <summary>
            /// The bet phase is handled in ApplyState, where the remaining time is known.
            /// </summary>
            protected override void SetBetStatus()
            {
            }

            protected override void SetLoseStatus()
            {
                Path?.StopPath();
                Path = null;
                
                if (_wasStarted)
                {
                    _wasStarted = false;
                    _particles.Stop(true);
                }
            }

            protected override void SetPlayStatus()
            {
                Path?.StopPath();
                Path = null;
                
                if (_wasStarted)
                {
                    _wasStarted = false;
                    _particles.Stop(true);
                }
            }

            protected override void ApplyState(MwGameState state)
            {
                base.ApplyState(state);
                
                // Only this object's own active flag is checked, after the base has applied the
                // state.
                if (!gameObject.activeSelf)
                    return;
                
                if (state.Status != PEventGameState.Bet)
                    return;
                
                Path?.StopPath();
                Path = null;

                // Remaining time in seconds from millisecond timestamps; 7000 ms left gives 7.
                float timeLeft = (state.EndTime - state.CurrentTime) / 1000f;
                bool isCanShowParticles = timeLeft >= _betTimeStop;

                if (isCanShowParticles && !_wasStarted)
                {
                    _wasStarted = true;
                    ParticleSystem.NoiseModule noiseModule = _particles.noise;
                    // Random.Range here can return 0 and never reaches 1, so a probability of 0
                    // never enables noise and 1 always does; 0.5 enables it about half the time.
                    noiseModule.enabled = Random.Range(0, 0.9999f) < _noiseProbability;
                    
                    // Simulates one full start lifetime with restart, so the screen is already
                    // filled with snow when playback begins.
                    _particles.Simulate(_particles.main.startLifetime.constant, true, true);
                    _particles.Play(true);
                    
                    // With 7 seconds left and _betTimeStop 2, the snow stops after 5 seconds.
                    float timeUntilStop = timeLeft - _betTimeStop;
                    StopParticlesWithDelay(timeUntilStop);
                }
                else if (!isCanShowParticles && _wasStarted)
                {
                    _wasStarted = false;
                    _particles.Stop(true);
                }
            }
            
            private void StopParticlesWithDelay(float delay)
            {
                // The delayed stop is stored in Path, so the phase handlers and disable can cancel
                // it.
                Path = new CPath().Wait(delay).Action(() =>
                {
                    _wasStarted = false;
                    _particles.Stop(true);
                });
            }
        }
    }
}
