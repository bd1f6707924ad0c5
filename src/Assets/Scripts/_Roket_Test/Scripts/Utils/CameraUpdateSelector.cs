/*
 * Registers StartThis with AddOne and a 0.5 argument; StartThis publishes the assigned camera in
 * the shared Model under CanvasUpdateCamera.
 */
using org.ElvoMex.Core;
using UnityEngine;

namespace RocketGame.Tools
{
    public class CameraUpdateSelector : MonoBehaviourTool
    {
        public Camera cameraUpdate;

        public CameraUpdateSelector()
        {
            AddOne(StartThis, 0.5f);
        }

        private void StartThis()
        {
            Model.Set("CanvasUpdateCamera", cameraUpdate);
        }
    }
}
