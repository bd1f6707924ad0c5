// Stand-in for the Spine runtime (spine-csharp, spine-unity): a skeleton with named slots that hold attachments.
// Holds the values; draws nothing (Unity is not available here).
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace Spine
{
    public class Attachment
    {
        public string Name { get; set; }
    }

    public class Slot
    {
        public string Name { get; set; }
        public Attachment Attachment { get; set; }
    }

    public class Skeleton
    {
        public List<Slot> Slots { get; } = new List<Slot>();

        public Slot FindSlot(string slotName) => Slots.Find(s => s.Name == slotName);
    }
}

namespace Spine.Unity
{
    public class SkeletonGraphic : MaskableGraphic
    {
        public Skeleton Skeleton { get; } = new Skeleton();
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpineSlot : Attribute
    {
        public string dataField = "";
    }
}
