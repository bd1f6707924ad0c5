/*
 * Picks one device manager for the process, attaches it to this object and keeps the object alive
 * across scene loads. Init runs once: a second selector finds the static flag set and destroys its
 * own object. The test_devices command-line flag forces the fake manager; otherwise the platform
 * type picks the input type. The input type then picks a manager component to add. DeviceUtils
 * maps player indices 1 to 8 to player colours.
 */
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using org.ElvoMex.Tools;
using Rewired;
using SolreTec.Common.SystemSrc;
using UnityEngine;

namespace SolreTec.Common.Device
{
    public class DevicePlatformSelector : Binder
    {
        /// <summary>
        /// Static, so it stays set for the rest of the process and outlives scene loads.
        /// </summary>
        public static bool alreadyInit;

        [SerializeField]
        private InputManager _rewired;

        public DevicePlatformSelector()
        {
            AddAwake(Init);
        }

        public void Init()
        {
            if (alreadyInit)
            {
                // A later selector removes its whole object, so only the first manager survives.
                if (gameObject != null) Destroy(gameObject);
                return;
            }

            var testDevices = false;
            var inputType = EInputManagerType.Mouse;
            if (CommandLineArgs.GetFlagBool("test_devices"))
            {
                testDevices = true;
                inputType = EInputManagerType.Fake;
            }

            (testDevices
                    ? GetDeviceManagerByInputType(inputType)
                    : GetDeviceManagerBySystemType(SystemUtils.GetSystemType()))
                .Scope = Scope;

            // The manager lives on this object, so keeping the object also keeps the manager.
            DontDestroyOnLoad(gameObject);
            alreadyInit = true;
        }

        private ADeviceManager GetDeviceManagerBySystemType(ESystemType systemType)
        {
            // Win, Lin and N200 all give the mouse manager; any other system type falls back to
            // the fake manager.
            switch (systemType)
            {
                case ESystemType.Win:
                    return GetDeviceManagerByInputType(EInputManagerType.Mouse);
                case ESystemType.Lin:
                    return GetDeviceManagerByInputType(EInputManagerType.Mouse);

                case ESystemType.N200:
                    return GetDeviceManagerByInputType(EInputManagerType.Mouse);

                default:
                    return GetDeviceManagerByInputType(EInputManagerType.Fake);
            }
        }

        private ADeviceManager GetDeviceManagerByInputType(EInputManagerType inputType)
        {
            switch (inputType)
            {
                case EInputManagerType.Mouse:
                    return CreateMouseManager();

                case EInputManagerType.Keyboard:
                    return CreateKeyboardManager();

                case EInputManagerType.Multi:
                    return CreateMultiManager();

                case EInputManagerType.RewiredJs:
                    return CreateRewiredManager();

                case EInputManagerType.Fake:
                    return CreateFakeManager();

                // An input type with no case here gets the mouse manager.
                default:
                    return CreateMouseManager();
            }
        }

        private ADeviceManager CreateMouseManager()
        {
            return gameObject.AddComponent<MouseDeviceManager>();
        }

        private ADeviceManager CreateKeyboardManager()
        {
            return gameObject.AddComponent<KeyboardDeviceManager>();
        }

        private ADeviceManager CreateRewiredManager()
        {
            // The clone is parented to this object's transform, so it persists along with the
            // manager.
            if (_rewired != null) Instantiate(_rewired, transform);
            return gameObject.AddComponent<RewiredJsDeviceManager>();
        }

        private ADeviceManager CreateFakeManager()
        {
            return gameObject.AddComponent<FakeDeviceManager>();
        }

        private ADeviceManager CreateMultiManager()
        {
            if (_rewired != null) Instantiate(_rewired, transform);
            return gameObject.AddComponent<MultiDeviceManager>();
        }
    }

    public static class DeviceUtils
    {
        /// <summary>
        /// Maps each index to the colour with the same number: 1 to (EPlayerColor)1, up to 8.
        /// </summary>
        public static Dictionary<int, EPlayerColor> PlayerColors { get; set; } =
            Enumerable.Range(1, 8).ToDictionary(i => i, i => (EPlayerColor)i);

        public static EPlayerColor GetPlayerColorAtIndex(this int playerIndex)
        {
            // For a missing key, such as 0 or 9, TryGetValue leaves color at its default, so
            // (EPlayerColor)0 is returned.
            PlayerColors.TryGetValue(playerIndex, out var color);
            return color;
        }
    }
}
