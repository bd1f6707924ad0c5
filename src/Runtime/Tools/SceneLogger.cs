/*
 * Logs the scene name, then loads that scene with Unity's SceneManager in its default single mode.
 */
using org.ElvoMex.Core;
using UnityEngine.SceneManagement;

namespace org.ElvoMex.Tools
{
    public static class SceneLogger
    {
        public static void ChangeScene(string sceneName)
        {
            Log.Info("Change scene to " + sceneName);
            SceneManager.LoadScene(sceneName);
        }
    }
}
