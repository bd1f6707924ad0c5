/*
 * Serializable min/max box that draws each component independently with UnityEngine.Random.Range,
 * which for floats includes both bounds; the single-axis methods draw just one component.
 */
using System;
using UnityEngine;

namespace RocketGame.Tools
{
    [Serializable]
    public class RandomVector3
    {
        public Vector3 min;
        public Vector3 max;

        public Vector3 GetRandom()
        {
            return new Vector3(UnityEngine.Random.Range(min.x, max.x), UnityEngine.Random.Range(min.y, max.y),
                UnityEngine.Random.Range(min.z, max.z));
        }

        public float GetRandomX()
        {
            return (UnityEngine.Random.Range(min.x, max.x));
        }

        public float GetRandomY()
        {
            return (UnityEngine.Random.Range(min.y, max.y));
        }

        public float GetRandomZ()
        {
            return (UnityEngine.Random.Range(min.z, max.z));
        }
    }
}
