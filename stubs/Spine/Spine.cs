// Stand-in for the Spine runtime (spine-csharp, spine-unity): a skeleton with named slots that hold attachments,
// its data's animations (the art's animations are not here: a named animation is blank, of zero length) and the
// animation state's tracks. Holds the values; draws nothing (Unity is not available here).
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

        public SkeletonData Data { get; } = new SkeletonData();

        public void SetToSetupPose()
        {
        }
    }

    public class Event
    {
    }

    public class Animation
    {
        public string Name { get; set; }
        public float Duration { get; set; }
    }

    public class SkeletonData
    {
        public List<Animation> Animations { get; } = new List<Animation>();

        public Animation FindAnimation(string name) =>
            Animations.Find(a => a.Name == name) ?? new Animation { Name = name };
    }

    public class TrackEntry
    {
        public string Animation;
        public bool Loop;
    }

    public class AnimationState
    {
        public Dictionary<int, TrackEntry> Tracks { get; } = new Dictionary<int, TrackEntry>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop) =>
            Tracks[trackIndex] = new TrackEntry { Animation = animationName, Loop = loop };

        public void ClearTrack(int trackIndex) => Tracks.Remove(trackIndex);

        public void ClearTracks() => Tracks.Clear();

        public void Update(float delta)
        {
        }

        public bool Apply(Skeleton skeleton) => true;
    }
}

namespace Spine.Unity
{
    public class SkeletonGraphic : MaskableGraphic
    {
        public Skeleton Skeleton { get; } = new Skeleton();
        public AnimationState AnimationState { get; } = new AnimationState();
        public float timeScale = 1f;

        public void Clear() => AnimationState.ClearTracks();

        public void LateUpdate()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpineSlot : Attribute
    {
        public string dataField = "";
    }
}
