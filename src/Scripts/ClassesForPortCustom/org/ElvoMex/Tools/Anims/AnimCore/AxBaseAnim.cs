/*
 * Base component that advances an optional CPath every frame by frame time multiplied by
 * SpeedRate. Subclasses assign Path to start a sequence and override the empty lifecycle hooks.
 */
using UnityEngine;
using Path = org.ElvoMex.Core.Path.CPath;

namespace org.ElvoMex.Tools.Anims.AnimCore
{
    public abstract class AxBaseAnim : MonoBehaviour
    {
        public float SpeedRate { get; set; } = 1;
        protected Path Path;
        protected Path CPathCreate() => Path.Create();

        protected virtual void Awake() { }
        protected virtual void Start() { }

        protected virtual void OnDestroy() { }

        protected virtual void Update()
        {
            // A null Path means nothing advances. SpeedRate 2 runs the sequence at double speed,
            // and 0 freezes it.
            Path?.DoUpdate(Time.deltaTime*SpeedRate);
        }
    }
}
