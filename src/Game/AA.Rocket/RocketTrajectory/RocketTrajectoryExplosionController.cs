/*
 * Plays the explosion particle system, including its children, whenever the model raises
 * ShowExplosionOnStart.
 */
using org.ElvoMex.Core;
using UnityEngine;

namespace RocketGame.Trajectory
{
    public class RocketTrajectoryExplosionController : Binder
    {
        [SerializeField] protected ParticleSystem _explosion;

        protected override void BindOnStart()
        {
            base.BindOnStart();

            AutoBind("ShowExplosionOnStart", RocketStartFlyExplosion);
        }

        private void RocketStartFlyExplosion()
        {
            _explosion.Play(true);
        }
    }
}
