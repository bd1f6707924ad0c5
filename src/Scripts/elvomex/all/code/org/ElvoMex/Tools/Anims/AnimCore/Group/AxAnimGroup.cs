/*
 * Forwards Play, Stop and ResetThis to a list of AxAnim components. The list can optionally be
 * extended at Start with the AxAnim components found on this object and its children.
 */
using System.Collections.Generic;
using UnityEngine;

namespace org.ElvoMex.Tools.Anims.AnimCore.Group
{
    public class AxAnimGroup : AxAnim
    {
        [SerializeField] private bool _addAnimsInChildren;
        [SerializeField] private List<AxAnim> _anims;
        
        protected List<AxAnim> Anims => _anims;
        
        /// <summary>
        /// The list is filled in Start, which runs after OnEnable. A Play triggered by playOnEnable
        /// on the first enable therefore reaches only the anims listed in the Inspector.
        /// </summary>
        protected override void Start()
        {
            base.Start();
            if (_addAnimsInChildren)
            {
                // GetComponentsInChildren includes components on this object itself, so the group
                // is removed from the list to stop it calling its own Play. An anim that is listed
                // in the Inspector and also found as a child is added a second time.
                _anims.AddRange(GetComponentsInChildren<AxAnim>());
                _anims.Remove(this);
            }
        }

        public override void Play()
        {
            foreach (var anim in _anims)
            {
                anim.Play();
            }
        }

        public override void Stop()
        {
            foreach (var anim in _anims)
            {
                anim.Stop();
            }
        }

        public override void ResetThis()
        {
            foreach (var anim in _anims)
            {
                anim.ResetThis();
            }
        }
    }
}
