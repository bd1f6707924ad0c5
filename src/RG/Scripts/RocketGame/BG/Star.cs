/*
 * A FlyObject whose trail takes the same color as its image whenever the spawner sets it.
 */
using System;
using RocketGame.UI;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
 
namespace RocketGame
{
    namespace Bg
    {
        public class Star : FlyObject
        {
            [SerializeField] private Trail _trail;
            

            public override void SetColor(Color color)
            {
                base.SetColor(color);
                // The trail gets the new color at its start and fades to transparent along its
                // length.
                _trail.SetColor(color);
            }
        }
    }
}
