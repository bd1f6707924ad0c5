/*
 * Concrete disconnect scene built on the base reconnect loop. It pings the server on a timer and
 * gives block-device and maintenance messages priority. From an accepted reconnect response it
 * decides whether to go to the pin screen or back into the game flow.
 */
using System.Linq;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using SolreTec.Common.Internal.Middleware;
using static org.ElvoMex.Core.Settings;
using org.ElvoMex.Tools;
using SolreTec.Common.Internal.Client;
using UnityEngine;

namespace SolreTec.Common.SystemSrc.CommonScenes
{
    /// <summary>
    /// Class to handle Disconnect state and request Reconnect from system
    /// </summary>
    public class DisconnectMain : ADisconnectMain
    {
        CPath _pathUpdatePing;

        public DisconnectMain()
        {
            AddStart(InitUpdatePath);
            AddUpdate(UpdateThis);
            AddLoop(SetDisconnectMessage, 1);
        }

        protected void InitUpdatePath()
        {
            GlobalModelFields.DisconnectMetric = true;
            // The first ping comes after 20 seconds of frame time; UpdatePings then reschedules
            // itself every 40.
            _pathUpdatePing = CPath.Create()
                .Wait(20)
                .Action(UpdatePings);
        }

        protected void UpdateThis()
        {
            // The ping path only advances here, by frame delta, so its waits count seconds of
            // frame time.
            _pathUpdatePing?.DoUpdate(Time.deltaTime);
        }

        protected override void SetDisconnectMessage()
        {
            bool isBlockDevice = GlobalModel.GetBool("BlockDevice");
            bool isMaintenance = GlobalModel.GetBool("Maintenance");
            // Block-device text wins over maintenance text, which wins over the base duplicate or
            // updater message.
            if (isBlockDevice)
            {
                GlobalModel.Set("DisconnectMessage", GlobalModel.GetString("BlockDeviceMessage"));
                return;
            }

            if (isMaintenance)
            {
                GlobalModel.Set("DisconnectMessage", GlobalModel.GetString("MaintenanceMessage"));
                return;
            }

            base.SetDisconnectMessage();
        }
        
        protected override bool ApplyResponse(MwResponse res)
        {
            bool isMaintenance = GlobalModel.GetBool("Maintenance");
            // Returning false makes the base class retry, so the scene stays while the maintenance
            // or block flag is set.
            if (isMaintenance)
            {
                return false;
            }

            bool isBlockDevice = GlobalModel.GetBool("BlockDevice");
            if (isBlockDevice)
            {
                return false;
            }

            // A non-empty pin means the device still needs its pin, so go to the pin scene without
            // marking the device available.
            if (res.Device?.Pin != null && !string.IsNullOrEmpty(res.Device.Pin.Pin))
            {
                SceneLogger.ChangeScene("LauncherPin");
                return true;
            }

            // Undoes the false set in the base StartThis before leaving for the stored return
            // scene.
            Settings.Model.Set("DeviceAvailable", true);
            SceneLogger.ChangeScene(CommonUtils.GetReturnSceneAndClear(CommonUtils.SceneSelectGameLoad));
            return true;
        }

        void UpdatePings()
        {
            if (_pathUpdatePing == null)
            {
                return;
            }

            GameClient.UpdatePings(false, true);
            // Reschedules on the same path, so pings repeat every 40 seconds while the path
            // exists.
            _pathUpdatePing.Wait(40).Action(UpdatePings);
        }
    }
}
