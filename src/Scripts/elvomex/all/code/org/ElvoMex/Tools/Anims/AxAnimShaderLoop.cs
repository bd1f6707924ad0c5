/*
 * Makes the shader animation repeat. After the base class builds the path, the path is marked as
 * looping and a pause of _delay is appended to the end of each cycle.
 */
using UnityEngine;

namespace org.ElvoMex.Tools.Anims
{
    public class AxAnimShaderLoop : AxAnimShader
    {
        [SerializeField] private float _delay;
        
        public override void Play()
        {
            base.Play();
            if (Path.Loop || Path == null) return;
            Path.Loop = true;
            Path?.Wait(_delay);
        }
    }
}
