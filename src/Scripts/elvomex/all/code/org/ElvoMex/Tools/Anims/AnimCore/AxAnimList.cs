/*
 * Sequences a serialized list of data items. Play builds a new path that waits the initial delay,
 * then appends one action per item in list order, and each action calls PlayAnim with its item.
 * Subclasses add waits between items by overriding InsertAnimToPath.
 */
using System.Collections.Generic;
using UnityEngine;

namespace org.ElvoMex.Tools.Anims.AnimCore
{
    public abstract class AxAnimList<T> : AxAnim
    {
        [SerializeField] protected List<T> animData;
        [SerializeField] protected float delay;
        
        protected abstract void PlayAnim(T data);
        
        public override void Play()
        {
            Path = CPathCreate().Wait(delay);
            foreach (var data in animData)
            {
                InsertAnimToPath(data);
            }
        }

        public override void Stop()
        {
            ResetThis();
        }

        /// <summary>
        /// Dropping the path cancels steps that have not run yet; steps that already ran are not
        /// undone.
        /// </summary>
        public override void ResetThis()
        {
            Path = null;
        }

        protected virtual void InsertAnimToPath(T data)
        {
            // The lambda captures this item, so each action plays its own data even though all of
            // them run later.
            Path.Action(() => PlayAnim(data));
        }
    }
}
