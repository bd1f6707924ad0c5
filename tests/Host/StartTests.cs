/*
 * Boots the host with no arguments and runs 30 frames at 60 Hz. The test then checks that no error
 * or exception was logged, that the active scene is WrongLauncher, and that its main component
 * exists.
 */
using System.Collections.Generic;
using SolreTec.Common.SystemSrc.CommonScenes;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests.Host
{
    [Collection("Engine")]
    public class StartTests
    {
        [Fact]
        public void FirstSceneRunsAndItsSceneChangeBuildsTheNamedScene()
        {
            EngineHost.Reset();
            var errors = new List<string>();
            System.Action<string, string, LogType> onLog = (message, stack, type) =>
            {
                if (type == LogType.Exception || type == LogType.Error)
                {
                    errors.Add(message);
                }
            };
            // The handler is removed in finally, so a Boot that throws does not leave it attached
            // to the static log event.
            Application.logMessageReceived += onLog;
            try
            {
                // Without --launch the first scene sends the program to "WrongLauncher".
                global::Host.Start.Boot(new string[0]);
                // Thirty frames of 1/60 s give the first scene time to request and build the next
                // one.
                for (var i = 0; i < 30; i++)
                {
                    EngineHost.Step(1f / 60);
                }
            }
            finally
            {
                Application.logMessageReceived -= onLog;
            }

            Assert.Empty(errors);
            Assert.Equal("WrongLauncher", SceneManager.GetActiveScene().name);
            Assert.NotNull(Object.FindObjectOfType<WrongLauncherMain>());
        }
    }
}
