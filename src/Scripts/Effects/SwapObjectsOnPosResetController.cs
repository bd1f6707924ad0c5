/*
 * Each time the character position reset event fires, swaps the world positions of every
 * configured pair of transforms.
 */
namespace RocketFootball.Effects
{
    using UnityEngine;
    using org.ElvoMex.Core;
    
    public class SwapObjectsOnPosResetController : Binder
    {
        [SerializeField] private ObjectsToSwap[] _objectsToSwap;

        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind("OnCharacterPosReset", OnCharacterPosReset);
        }

        private void OnCharacterPosReset()
        {
            foreach (var objectsPair in _objectsToSwap)
            {
                // Saved first because the next line overwrites the second object's position. A
                // pair with the same transform in both slots stays put, and an empty array does
                // nothing.
                var secondPos = objectsPair.SecondObject.position;
                objectsPair.SecondObject.position = objectsPair.FirstObject.position;
                objectsPair.FirstObject.position = secondPos;
            }
        }

        [System.Serializable]
        private struct ObjectsToSwap
        {
            public Transform FirstObject;
            public Transform SecondObject;
        }
    }
}
