/*
 * Fires the character Animator's chase trigger once in Awake, with no further logic.
 */
using UnityEngine;

namespace RocketFootball.Gameplay.TestFPS
{
    public class FootballCharTestFPSView : MonoBehaviour
    {
        [SerializeField]
        private Animator _charAnimator;

        private const string START_TRIGGER = "Idle_Chasing";

        public void Awake()
        {
            _charAnimator.SetTrigger(START_TRIGGER);
        }
    }
}
