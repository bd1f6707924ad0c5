/*
 * Plays a list of path animations one after another, starting each one _animDelay seconds after
 * the previous.
 */
using UnityEngine;

namespace org.ElvoMex.Tools.Anims.AnimCore
{
    public class AxAnimListEnabler : AxAnimList<AxAnimPath>
    {
        [SerializeField] private float _animDelay = 0.2f;
        
        protected override void PlayAnim(AxAnimPath data)
        {
            data.Play();
        }

        protected override void InsertAnimToPath(AxAnimPath data)
        {
            base.InsertAnimToPath(data);
            // A wait is appended after every item, including the last. Three items with a delay of
            // 0.2 start at 0, 0.2 and 0.4 seconds after the initial delay.
            Path.Wait(_animDelay);
        }
    }
}
