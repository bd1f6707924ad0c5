/*
 * Tests timing in the animation and path tools by stepping them in fixed 0.25 s frames. The first
 * test uses an AxAnimGameObjects with a start delay and an auto stop; the second uses CPath
 * sequences of waits, actions and a linear easing, run once and in a loop. Private serialized
 * fields are set by reflection on the type that declares them.
 */
using System.Collections.Generic;
using System.Reflection;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Anims.AnimCore;
using UnityEngine;
using Xunit;

namespace Tests.Framework
{
    [Collection("Engine")]
    public class TimelineTests
    {
        /// <summary>
        /// GetField with NonPublic does not return private fields declared on a base type, so the
        /// caller names the declaring type, for example AxAnimPath for the delay and auto-stop
        /// fields.
        /// </summary>
        private static void SetField<T>(object target, string name, object value) =>
            typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)!.SetValue(target, value);

        [Fact]
        public void AnimShowsItsObjectsAfterTheDelayAndHidesThemAtAutoStop()
        {
            EngineHost.Reset();
            var target = new GameObject("target");
            // Both objects start inactive, and the fields are set before the host is activated, so
            // the anim already has its settings when it is enabled.
            target.SetActive(false);
            var host = new GameObject("anim");
            host.SetActive(false);
            var anim = host.AddComponent<AxAnimGameObjects>();
            SetField<AxAnimGameObjects>(anim, "_gameObjects", new[] { target });
            SetField<AxAnimPath>(anim, "_delayPlay", 0.5f);
            SetField<AxAnimPath>(anim, "_autoStop", true);
            SetField<AxAnimPath>(anim, "_autoStopTime", 1f);
            host.SetActive(true);

            var shown = new List<bool>();
            for (var i = 0; i < 7; i++)
            {
                EngineHost.Step(0.25f);
                shown.Add(target.activeSelf);
            }

            // Shown at 0.5 s (frame 2), hidden again 1 s later (frame 6).
            Assert.Equal(new[] { false, true, true, true, true, false, false }, shown);
        }

        [Fact]
        public void PathRunsActionsAtTheirTimesAndLoopsUntilLoopIsCleared()
        {
            var log = new List<string>();
            var values = new List<float>();
            // The path waits 0.5 s, logs "a", eases from 0 to 1 over 1 s into values, and then
            // logs "b".
            var path = CPath.Create().Wait(0.5f).Action(() => log.Add("a"))
                .EasingLinear(1f, 0, 1, values.Add).Action(() => log.Add("b"));
            var frames = new List<int>();
            for (var frame = 1; frame <= 10 && path.IsPlaying; frame++)
            {
                var before = log.Count;
                path.DoUpdate(0.25f);
                if (log.Count > before)
                {
                    frames.Add(frame);
                }
            }

            Assert.Equal(new[] { "a", "b" }, log);
            // "a" lands on frame 2 (0.5 s) and "b" on frame 6 (1.5 s); the easing reports one
            // value per frame, four in all.
            Assert.Equal(new[] { 2, 6 }, frames);
            Assert.Equal(new[] { 0.25f, 0.5f, 0.75f, 1f }, values);
            Assert.False(path.IsPlaying);

            var count = 0;
            // A looping path fires once every 0.5 s, so the first 6 frames (1.5 s) give 3 actions.
            var loop = CPath.CreateLoop().Wait(0.5f).Action(() => count++);
            for (var i = 0; i < 6; i++)
            {
                loop.DoUpdate(0.25f);
            }

            loop.Loop = false;
            for (var i = 0; i < 6; i++)
            {
                loop.DoUpdate(0.25f);
            }

            // After Loop is cleared, the running pass still completes and adds a fourth action,
            // and then the path stops.
            Assert.Equal(4, count);
            Assert.False(loop.IsPlaying);
        }
    }
}
