/*
 * Clears the attachment of one named slot on a Spine SkeletonGraphic in Awake, so that slot draws
 * nothing; a name not found in the skeleton leaves it untouched.
 */
using Spine;
using Spine.Unity;
using UnityEngine;

namespace RocketFootball.Tools
{
    public class SpineRemoveSlotOnStart : MonoBehaviour
    {
        [SerializeField]
        private SkeletonGraphic _skeletonGraphic;
        
        [SpineSlot(dataField = "_skeletonGraphic")]
        [SerializeField]
        private string slotName;
        
        private Slot _slot;

        private void Awake()
        {
            _slot = _skeletonGraphic.Skeleton.FindSlot(slotName);
            if (_slot != null)
            {
                _slot.Attachment = null;
            }
        }
    }
}
