/*
 * Plays named clips when the model's sound events arrive, using a pool of child AudioSources named
 * after their sounds. Play and Loop find the clip by name and reuse an idle pooled source with
 * that name, or create a new one. Stop stops every source with the name. The events are bound on
 * Start and unbound on destroy.
 */
using System.Collections.Generic;
using org.ElvoMex.Core;
using UnityEngine;

namespace org.ElvoMex.Tools
{
    // Plays, loops and stops the named clips that the game asks for through model events;
    // each sound gets its own AudioSource (named after it) in the pool.
    public class BasicSoundManager : MonoBehaviourTool
    {
        [SerializeField]
        protected List<AudioClip> clips = new List<AudioClip>();
        [SerializeField]
        protected float globalVolumeRate = 1f;

        /// <summary>
        /// Sources are never removed, so the pool grows to the largest number of copies of each
        /// sound that have played at once.
        /// </summary>
        protected readonly List<AudioSource> sourcePool = new List<AudioSource>();

        public BasicSoundManager()
        {
            AddStart(BindSounds);
            AddDestroy(UnBindSounds);
        }

        private void BindSounds()
        {
            Model.EventManager.Bind<string>("OnSoundManagerPlay", Play);
            Model.EventManager.Bind<string>("OnSoundManagerLoop", Loop);
            Model.EventManager.Bind<string>("OnSoundManagerStop", Stop);
        }

        private void UnBindSounds()
        {
            Model.EventManager.UnBind<string>("OnSoundManagerPlay", Play);
            Model.EventManager.UnBind<string>("OnSoundManagerLoop", Loop);
            Model.EventManager.UnBind<string>("OnSoundManagerStop", Stop);
        }

        public void Play(string soundName)
        {
            Play(soundName, false);
        }

        public void Loop(string soundName)
        {
            Play(soundName, true);
        }

        public void Stop(string soundName)
        {
            // Stops every source with the name, so a sound started twice is stopped in full.
            sourcePool.FindAll(s => s.name == soundName).ForEach(s => s.Stop());
        }

        private void Play(string soundName, bool loop)
        {
            // Null clip entries are skipped, and an unknown name does nothing.
            var clip = clips.Find(c => c != null && c.name == soundName);
            if (clip == null)
            {
                return;
            }

            // Only an idle source with the same name is reused, so a third request while two
            // copies play creates a third source.
            var source = sourcePool.Find(s => s.name == soundName && !s.isPlaying) ?? CreateSource(soundName);
            source.clip = clip;
            source.loop = loop;
            source.Play();
        }

        private AudioSource CreateSource(string soundName)
        {
            var sourceObject = new GameObject(soundName);
            // With worldPositionStays false, the new object keeps a zero local position and so
            // sits at the manager.
            sourceObject.transform.SetParent(transform, false);
            var source = sourceObject.AddComponent<AudioSource>();
            // The volume is set only when a source is created, so later changes to
            // globalVolumeRate reach only new sources.
            source.volume = globalVolumeRate;
            sourcePool.Add(source);
            return source;
        }
    }
}
