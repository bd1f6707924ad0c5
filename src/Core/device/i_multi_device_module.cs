/*
 * Input source for several devices: InitInputState takes a GameObject and an update callback,
 * UpdateDeviceList and UpdateInput return lists of devices and input events, and Dispose releases
 * it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SolreTec.Common.Device
{
    public interface IMultiDeviceModule
    {
        void InitInputState(GameObject go, UnityEngine.Events.UnityAction updateDevices);
        List<ICustomDevice> UpdateDeviceList();
        List<DeviceInputEvent> UpdateInput();
        void Dispose();
    }
}
