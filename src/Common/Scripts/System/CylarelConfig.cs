/*
 * Keeps a saved set of string flags and turns them into boolean and string values in both the
 * scene model and the global model. The lazily created instance loads the settings file on first
 * access. UpdateFlags and ResetFlags replace the stored flags, push them to the models through
 * ApplyFlagsToModel, and then Save writes the file and publishes the data object to the global
 * model. Keys are stored lowercase, and every lookup lowercases its key. CylarelConfigData holds
 * the flag dictionary and one extra bool for serialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Internal;
using ZalmeNo.Internal.Proto.Cylarel;
using UnityEngine;

namespace SolreTec.Common.SystemSrc
{
    public class CylarelConfig
    {
        /// <summary>
        /// Stays null until a config file loads or a flag update or reset creates it.
        /// </summary>
        public CylarelConfigData CylarelConfigData { get; private set; }

        private const string ConfigFileName = "config.settings";
        private static CylarelConfig _instance;

        /// <summary>
        /// The instance is created and loaded on the first read and is never replaced afterwards.
        /// </summary>
        public static CylarelConfig Instance {
            get {
                if (_instance == null) {
                    _instance = new CylarelConfig();
                    _instance.Init();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Load resolves this once from the info folder and the fixed file name, and Save reuses
        /// it.
        /// </summary>
        private string _configPath;

        private void Init()
        {
            Load();
        }

        public void CreateData(CylarelConfigData cylarelConfigData)
        {
            CylarelConfigData = cylarelConfigData;
            Save();
        }

        /// <summary>
        /// Writes the file only when data exists, but always publishes the current data, even null,
        /// to the global model and then calls Refresh for that key.
        /// </summary>
        public void Save()
        {
            if (CylarelConfigData != null)
            {
                Log.Info($"creating config file {_configPath}");
                DataSaver.Save(CylarelConfigData, _configPath, compact: false);
            }
            
            Settings.GlobalModel.SilentSet("CylarelConfigData", CylarelConfigData);
            Settings.GlobalModel.Refresh("CylarelConfigData");
        }

        /// <summary>
        /// A missing file leaves the data and both models unchanged. A load that yields null
        /// becomes empty data, so every flag then reads as absent.
        /// </summary>
        public void Load()
        {
            if (string.IsNullOrEmpty(_configPath))
            {
                _configPath = DataSaver.CombineEndPoint(Cfg.PathInfoFolder, ConfigFileName);
            }

            if (!DataSaver.IsExists(_configPath))
            {
                Log.Info($"config file is not exist {_configPath}");
                return;
            }

            Log.Info($"Load config from {_configPath}");
            CylarelConfigData = DataSaver.Load<CylarelConfigData>(_configPath, compact: false) ?? new CylarelConfigData();
            ApplyFlagsToModel();
        }

        /// <summary>
        /// Keys are lowercased in place, so the caller's flag objects change too.
        /// </summary>
        public void UpdateFlags(List<PClientFlag> flags)
        {
            foreach (PClientFlag f in flags)
            {
                f.Key = f.Key.ToLower();
            }
            
            // The sets count as equal when every incoming key exists with the same value and every
            // stored key is among the incoming ones; the models are then refreshed without a
            // write. Example: stored {a:1} and incoming [A:1] match, but incoming [a:1, b:2] fails
            // on b and is saved.
            if (CylarelConfigData?.Flags != null && 
                flags.All(f => CylarelConfigData.Flags.ContainsKey(f.Key) && CylarelConfigData.Flags[f.Key] == f.Value) &&
                CylarelConfigData.Flags.Keys.All(k => flags.Any(f => k == f.Key)))
            {
                ApplyFlagsToModel();
                return; // flags is the same as in config and val not changed; 
            }

            CylarelConfigData ??= new CylarelConfigData();
            // Incoming keys that differ only in case collapse to one lowercase key, and
            // ToDictionary then throws ArgumentException.
            CylarelConfigData.SetDictionary(flags.Count > 0 ? flags.ToDictionary(f => f.Key, f => f.Value) : new Dictionary<string, string>());
            ApplyFlagsToModel();
            Save();
        }

        /// <summary>
        /// Clears every flag, so ApplyFlagsToModel sets all derived values as if no flag were
        /// present, and the empty set is then saved.
        /// </summary>
        public void ResetFlags()
        {
            CylarelConfigData ??= new CylarelConfigData();
            CylarelConfigData.SetDictionary(new Dictionary<string, string>());
            ApplyFlagsToModel();
            Save();
        }

        /// <summary>
        /// CylarelConfigData must be non-null here, because GetFlagValue reads its Flags without a
        /// check. Some values need the exact value "on", others only need the key to be present,
        /// and LocalBotsTimeframeMode is true when max_bots is absent.
        /// </summary>
        public void ApplyFlagsToModel()
        {
            SetBoolFlagToModel("DisclaimerOn", GetFlagValue("disclaimer_age") == "on");
            SetBoolFlagToModel("HomePlayQrBlock", GetFlagValue("home_play_qr_block") == "on"); 
            SetStringFlagToModel("LicenseKey", GetFlagValue("license_key"));
            SetBoolFlagToModel("EnableLocalBot", GetFlagValue("enable_local_bot") != null);
            SetBoolFlagToModel("LocalBotsTimeframeMode", GetFlagValue("max_bots") == null);
            SetBoolFlagToModel("XmasMode", GetFlagValue("xmas_mode_football") != null);
            SetBoolFlagToModel("IdleUfoEnable", GetFlagValue("idle_ufo_football") != null);
            SetStringFlagToModel("IdleUfoConfig", GetFlagValue("idle_ufo_football"));
            ApplyMaintenanceFlag();
            SetBoolFlagToModel("BlockDevice", GetFlagValue("block_device") != null);
            SetStringFlagToModel("BlockDeviceMessage", GetFlagValue("block_device"));
        }

        /// <summary>
        /// apply game flags first, fallback to common flags 
        /// </summary>
        private void ApplyMaintenanceFlag()
        {
            SetBoolFlagToModel("Maintenance", GetFlagValue("maintenance_football") != null);
            SetStringFlagToModel("MaintenanceMessage", GetFlagValue("maintenance_football"));
            // The result is read back from the global model, and if the game-specific flag set
            // Maintenance, the common flag is skipped. Example: with only maintenance present and
            // text "m", Maintenance is true and the message is "m".
            if (Settings.GlobalModel.GetBool("Maintenance")) return;
            SetBoolFlagToModel("Maintenance", GetFlagValue("maintenance") != null);
            SetStringFlagToModel("MaintenanceMessage", GetFlagValue("maintenance"));
        }
        
        /// <summary>
        /// Writing to both models keeps them showing the same flag state.
        /// </summary>
        private void SetBoolFlagToModel(string flagKey, bool value)
        {
            Settings.Model.Set(flagKey, value);
            Settings.GlobalModel.Set(flagKey, value);
        }
            
        private void SetStringFlagToModel(string flagKey, string value)
        {
            Settings.Model.Set(flagKey, value);
            Settings.GlobalModel.Set(flagKey, value);
        }

        /// <summary>
        /// A missing key returns null, which the presence-based settings treat as off.
        /// </summary>
        public string GetFlagValue(string key)
        {
            if (!CylarelConfigData.Flags.ContainsKey(key.ToLower())) return null;
            return CylarelConfigData.Flags[key.ToLower()];
        }
    }

    [Serializable]
    public class CylarelConfigData
    {
        public Dictionary<string, string> Flags { set { _flags = value; } get { return _flags; } }
        [SerializeField] Dictionary<string, string> _flags = new Dictionary<string, string>();
        
        public bool DisableLogoFlag { set { _disableLogoFlag = value; } get { return _disableLogoFlag; } }
        [SerializeField] private bool _disableLogoFlag = false;

        /// <summary>
        /// Clears and refills the existing dictionary rather than replacing it, so anything holding
        /// Flags sees the new contents.
        /// </summary>
        public void SetDictionary(IDictionary<string, string> dict)
        {
            Flags.Clear();
            foreach (KeyValuePair<string, string> kvp in dict) 
                Flags.Add(kvp.Key, kvp.Value);
        }

        public override string ToString() {
            return $"{nameof(_disableLogoFlag)}: {_disableLogoFlag}, [{Flags.Count}]:\n{string.Join("\n", Flags.Select(f => f.Key+":"+f.Value))}";
        }
    }
}
