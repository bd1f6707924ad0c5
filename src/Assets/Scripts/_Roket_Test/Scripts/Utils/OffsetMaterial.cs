/*
 * Scrolls a material's _OffsetUvX and _OffsetUvY shader floats each frame along offsetDir at speed
 * units per second, wrapping each into its range. StartOffset and StopOffset ease speed linearly
 * to a target over a given time, and both properties are reset to zero on destroy.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using UnityEngine;

namespace RocketGame.Tools
{
    public class OffsetMaterial: MonoBehaviourTool
    {
        private static readonly int OffsetUvX = Shader.PropertyToID("_OffsetUvX");
        private static readonly int OffsetUvY = Shader.PropertyToID("_OffsetUvY");
        public Material material;
        public Vector2 offsetDir;
        public Vector2 rangeOffsetX = new Vector2(0,1);
        public Vector2 rangeOffsetY = new Vector2(0,1);
        public float speed;

        public OffsetMaterial()
        {
            AddStart(StartThis);
            AddUpdate(UpdateThis);
            AddDestroy(OnDestroyThis);
        }

        private void StartThis()
        {
            // Only the inspector direction is normalized here; StartOffset and SetDirection store
            // the vector as given, so its length then scales the scroll speed.
            offsetDir.Normalize();
        }

        private void OnDestroyThis()
        {
            material.SetFloat(OffsetUvX, 0);
            material.SetFloat(OffsetUvY, 0);
        }

        private void UpdateThis()
        {
            OffsetAxis(OffsetUvX, offsetDir.x, rangeOffsetX);
            OffsetAxis(OffsetUvY, offsetDir.y, rangeOffsetY);
        }

        
        private void OffsetAxis(int propertyId, float offset, Vector2 range)
        {
            var val = material.GetFloat(propertyId) + offset * speed * Time.deltaTime;
            if (val > range.y)
            {
                // Wraps by one range width: with range (0,1), 1.2 becomes 0.2 and -0.1 becomes
                // 0.9; a step larger than the width is wrapped only once per frame.
                val = val - range.y + range.x;
            }
            else if (val < range.x)
            {
                val = val -range.x + range.y;
            }
            material.SetFloat(propertyId, val);
        }
        
        
        public void StartOffset(float time, float maxSpeed, Vector2 offset)
        {
            offsetDir = offset;
            // Speed eases from its current value, so a call during StopOffset continues from
            // wherever speed had reached.
            Path = EasingPath.EasingLinear(CPath.Create(), time, speed, maxSpeed, val => speed = val);
        }
    
        public void StopOffset(float time)
        {
            Path = EasingPath.EasingLinear(CPath.Create(), time, speed, 0, (val) => speed = val);
        }

        public void SetDirection(Vector2 dir)
        {
            offsetDir = dir;
        }
    }
}
