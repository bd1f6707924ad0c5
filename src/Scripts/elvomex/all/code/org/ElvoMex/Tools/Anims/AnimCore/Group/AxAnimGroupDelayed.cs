/*
 * Staggers group playback over time. Play and Stop each build a fresh path that triggers the
 * members one by one with a fixed delay between them. ResetThis resets all members at once.
 */
using UnityEngine;

namespace org.ElvoMex.Tools.Anims.AnimCore.Group
{
    public class AxAnimGroupDelayed : AxAnimGroup
    {
        [SerializeField] private float delayStart;
        [SerializeField] private float delayStop;

        public override void Play()
        {
            Path = CPathCreate();
            foreach (var anim in Anims)
            {
                // With three members and delayStart 0.5, the members play at 0, 0.5 and 1 second,
                // and a trailing wait follows the last one.
                Path.Action(() => anim.Play())
                    .Wait(delayStart);
            }
        }

        public override void Stop()
        {
            // Replacing Path cancels any stagger still running from Play, so members that have not
            // started yet are never played.
            Path = CPathCreate();
            foreach (var anim in Anims)
            {
                Path.Action(() => anim.Stop())
                    .Wait(delayStop);
            }
        }

        public override void ResetThis()
        {
            foreach (var anim in Anims)
            {
                anim.ResetThis();
            }
        }
    }
}
