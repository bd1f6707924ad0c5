/*
 * Popup driven by a Spine SkeletonGraphic. Show plays the open animation on track 0, loops idle
 * until timeAnim has passed since Show, then plays close with an optional sound. It deactivates
 * the object once the close animation and addToCloseTime have elapsed. Disabling the object,
 * whether by that path or otherwise, runs ResetSpine, so the next Show starts from the setup pose.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools;
using Spine;
using Spine.Unity;
using UnityEngine;
using Event = Spine.Event;

namespace SolreTec.Common.GameComponents.GameEvent.Popup
{
    public class PlayerPopupSpine : APlayerPopup
    {
        [SerializeField] private SkeletonGraphic anim;
        [SerializeField] private float           timeAnim;
        [SerializeField] private float           addToCloseTime;
        [SerializeField] private bool            _setToSetupPoseOnStart;
        [SerializeField] private bool            _clearAnimOnStart;

        [SerializeField] private string animOpen  = "open";
        [SerializeField] private string animIdle  = "idle";
        [SerializeField] private string animClose = "close";

        [SerializeField] private string soundStop = "final_bonus_out";
        
        public String AnimOpen  => animOpen;
        public String AnimIdle  => animIdle;
        public String AnimClose => animClose;
        
        public PlayerPopupSpine()
        {
            AddDisable(ResetSpine);
        }

        private int _playerIndex;

        public int PlayerIndex => _playerIndex;

        public override void Show(string title, string value, int playerIndex)
        {
            base.Show(title, value, playerIndex);
            _playerIndex = playerIndex;

            // Optional resets for skeletons that would otherwise carry state between shows; the
            // open animation below also clears track 0 before it starts.
            if (_setToSetupPoseOnStart)
                anim.Skeleton.SetToSetupPose();
            if (_clearAnimOnStart)
                anim.Clear();

            PlayAnim(animOpen, false, true);

            Path = CPath
                   .Create()
                   .Wait(GetTime(animOpen))
                   .Action(() => PlayAnim(animIdle, true))
                   .Wait(Mathf.Max(0f, timeAnim - GetTime(animOpen)))
                   .Action(() =>
                    {
                        PlayAnim(animClose);
                        if(!string.IsNullOrEmpty(soundStop))
                            Model.EventManager.Invoke("OnSoundManagerPlay", soundStop);
                    })
                   .Wait(GetTime(animClose) + addToCloseTime)
                   .Action(() => { gameObject.SetActive(false); });
        }

        protected virtual void PlayAnim(string animName, bool loop = false, bool clearTrack = false)
        {
            if (clearTrack)
                anim.AnimationState.ClearTrack(0);
            anim.AnimationState.SetAnimation(0, animName, loop);
        }

        /// <summary>
        /// Clears all tracks, returns to the setup pose and applies a zero-time update, so the
        /// skeleton and its graphic already show that pose while disabled.
        /// </summary>
        private void ResetSpine()
        {
            anim.AnimationState.ClearTracks();
            anim.Skeleton.SetToSetupPose();
            anim.AnimationState.Update(0);
            anim.AnimationState.Apply(anim.Skeleton);
            anim.LateUpdate();
        }

        /// <summary>
        /// Durations are divided by the graphic's timeScale, so a timeScale of 2 halves every wait.
        /// </summary>
        private float GetTime(String animName) => anim.Skeleton.Data.FindAnimation(animName).Duration / anim.timeScale;
    }
}
