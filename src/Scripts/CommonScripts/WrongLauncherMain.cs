/*
 * Quits the application, with Exit registered once through AddOne with a delay of 1.
 */
using org.ElvoMex.Core;
using UnityEngine;

namespace SolreTec.Common.SystemSrc.CommonScenes
{
    public class WrongLauncherMain : MonoBehaviourTool
    {
        public WrongLauncherMain()
        {
            AddOne(Exit, 1);
        }

        public void Exit()
        {
            Application.Quit();
        }
    }
}
