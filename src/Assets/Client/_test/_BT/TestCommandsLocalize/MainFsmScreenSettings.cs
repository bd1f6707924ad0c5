using org.ElvoMex.Core;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Internal;
using SolreTec.Common.Internal.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering.Universal;
using Path = org.ElvoMex.Core.Path.CPath;
using Time = UnityEngine.Time;


namespace SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings
{
	public class MainFsmScreenSettings : Binder
	{
		[SerializeField] private bool _autoSelectQuality;
		[SerializeField] private string _testFpsKey;

		bool _blockStart;
		bool _needTestFPSOnStart;

		ScreenSelectorSettings _screenSelectorSettings;

		public MainFsmScreenSettings()
		{
			AddAwake(AwakeThis);
			AddStart(StartThis);
			AddUpdate(UpdateThis);
		}

		private void AwakeThis()
		{
			Settings.Model = new SimpleModel();

			LogDefineSymbol();

			ScreenSettingsModel.Fullscreen = true; // set default value in awake for correct reset when game restarted
			CheckArgs();
		}

		private void StartThis()
		{
			if (_blockStart)
			{
				return;
			}

			AutoBind("OnClickEvent", OnClickEvent);
			AutoBind(nameof(ConfirmSettings), ConfirmSettings);

			Settings.Fsm = new FSM();
			Settings.Fsm.Add(new ScreenSettingsInitState());
			Settings.Fsm.Add(new ScreenSettingsFpsTestState());
			Settings.Fsm.Add(new ScreenSettingsReadyState());
			Settings.Fsm.Add(new ScreenSettingsDisplaySettingsState());
			Settings.GlobalModel.Set("TestFpsKey", _testFpsKey);
			Settings.Fsm.Start(_needTestFPSOnStart ? "FpsTest" : "Init");
		}

		void UpdateThis()
		{
			Settings.Fsm?.DoUpdate(Time.deltaTime);
		}

		private void OnClickEvent()
		{
			Settings.Fsm.Invoke("OnClickEvent");
		}

		private void RemovePlayerPrefs()
		{
			PlayerPrefs.DeleteAll();
		}

		bool CheckNeedFpsTest()
		{
			return !string.IsNullOrEmpty(_testFpsKey) && !PlayerPrefs.HasKey(_testFpsKey);
		}

		private void CheckArgs()
		{
			CommandLineArgs.RepackCommandArgs("--");

			ScreenSettingsModel.Music = CommandLineArgs.GetFlagInt("sound") == 1;
			if (CommandLineArgs.GetFlagBool("test"))
			{
				Cfg.TestMode = true;
			}
			else
			{
				// запускаем всегда полноэкранный режим при рабочем запуске
				ScreenSettingsModel.Fullscreen = true;
			}

			if (!CommandLineArgs.GetFlagBool("launch"))
			{
				SceneLogger.ChangeScene("WrongLauncher");
				return;
			}

			if (CommandLineArgs.GetFlagBool("ip"))
			{
				var ip = CommandLineArgs.GetFlagString("ip");
				var port = 0;
				if (CommandLineArgs.GetFlagBool("port"))
				{
					int.TryParse(CommandLineArgs.GetFlagString("port"), out port);
				}
				if (!string.IsNullOrEmpty(ip))
				{
					if (port > 0)
					{
						var connList = new Dictionary<UrlType, List<ServerDataConnection>>();
						connList.Add(UrlType.Management, new List<ServerDataConnection> { new ServerDataConnection(ip, "https://{0}:8080", port), });
						connList.Add(UrlType.GG, new List<ServerDataConnection> { new ServerDataConnection(ip, "https://{0}:8080", port), });
						Cfg.AvailableConnections = connList;
					}
					else
					{
						var connList = new Dictionary<UrlType, List<ServerDataConnection>>();
						connList.Add(UrlType.Management, new List<ServerDataConnection> { new ServerDataConnection(ip, "https://{0}:8080", 9002), });
						connList.Add(UrlType.GG, new List<ServerDataConnection> { new ServerDataConnection(ip, "https://{0}:8080", 9002), });
						Cfg.AvailableConnections = connList;
					}
				}
			}

			if (ScreenSelectorSettings.FileExists())
			{
				_screenSelectorSettings = ScreenSelectorSettings.LoadFile();
				if (_screenSelectorSettings != null)
				{
					AutoOkFromFile(_screenSelectorSettings);
					return; // Следующая сцена будет загружена после применения настроек
				}
			}
			else
			{
				// if there's no file, but the settings are saved to PlayerPrefs
				if (PlayerPrefs.HasKey("width"))
				{
					ScreenSelectorSettings.FirstSaveFileFromPrefs();
					_screenSelectorSettings = ScreenSelectorSettings.LoadFile();
				}
			}

			_needTestFPSOnStart = CheckNeedFpsTest();
			AutoSelectQuality();

			bool showWindow = CommandLineArgs.GetFlagBool("screen_settings");

			if (!showWindow)
			{
				SceneLogger.ChangeScene(GetNextSceneName());
				return;
			}

			Screen.fullScreen = true;

			Settings.GlobalModel.Set("FirstGameStart", true);
		}

		public void ConfirmSettings()
		{
			var selectedScreen = Model.GetString("ResolutionsValue", "1920x1080").Split("x").Select(int.Parse).ToArray();
			Log.Info($"Select screen {selectedScreen[0]}x{selectedScreen[1]}");

			var settings = new ScreenSelectorSettings
			{
				Width = selectedScreen[0],
				Height = selectedScreen[1],
				Quality = Model.GetInt("QualityIndex"),
				GPUCulling = ScreenSettingsModel.GPUCulling,
			};

#if UNITY_EDITOR || UNITY_STANDALONE_OSX || UNITY_STANDALONE_WIN
			settings.Fullscreen = ScreenSettingsModel.Fullscreen || !Cfg.TestMode;
#endif
			settings.Music = ScreenSettingsModel.Music;

			settings.EnableSecondDisplay = ScreenSettingsModel.AppliedSecondDisplayEnabled;
			settings.DisplaySecond = ScreenSettingsModel.AppliedSecondDisplayIndex;
			settings.DisplayMain = ScreenSettingsModel.AppliedMainDisplayIndex;

			settings.SaveFile();
			settings.SavePrefsSettings();

			settings.ApplySettings();
			RemoveFpsMetric();
			SceneLogger.ChangeScene(GetNextSceneName());
		}

		public void AutoOkFromFile(ScreenSelectorSettings settings)
		{
			_blockStart = true;

			Path = CPath.Create()
				.Wait(0.1f)
				.Action(() =>
				{
					Log.Info($"Select screen {settings}");

					if (!settings.BlockAutoQuality)
					{
						AutoSelectQuality(settings);
					}

					settings.SavePrefsSettings();
					ScreenSettingsModel.AppliedSecondDisplayEnabled = settings.EnableSecondDisplay;
				})
				.Action(() =>
				{
					ScreenSettingsModel.AppliedMainDisplayIndex = settings.DisplayMain;
					ScreenSettingsModel.AppliedSecondDisplayIndex = settings.DisplaySecond;
					ScreenSettingsModel.DeactivateUnusedDisplays();
#if UNITY_EDITOR || UNITY_STANDALONE_OSX || UNITY_STANDALONE_WIN
					settings.Fullscreen = settings.Fullscreen || !Cfg.TestMode;
#endif
					settings.ApplySettings();
					// apply quality to allow autoQuality for low-end devices
					// but quality settings is not set in this fsm
					QualitySettings.SetQualityLevel(settings.Quality);
				})
				.Action(() =>
				{
					RemoveFpsMetric();
					SceneLogger.ChangeScene(GetNextSceneName());
				});
		}

		void AutoSelectQuality(ScreenSelectorSettings settings = null)
		{
			if (!_autoSelectQuality || !PlayerPrefs.HasKey("LastFps"))
			{
				return;
			}

			const int downgradeQualityThreshold = 25;
			const int upgradeQualityThreshold = 50;
			var lastFps = PlayerPrefs.GetInt("LastFps");
			var currentQuality = settings?.Quality ?? QualitySettings.GetQualityLevel();
			var newQuality = currentQuality;

			if (lastFps < downgradeQualityThreshold && currentQuality > 0)
			{
				newQuality--;
				Log.Info($"Downgrade quality level from {currentQuality} to {newQuality}");
			}
			else if (lastFps > upgradeQualityThreshold && currentQuality < QualitySettings.names.Length - 1)
			{
				newQuality++;
				Log.Info($"Upgrade quality level from {currentQuality} to {newQuality}");
			}

			Log.Info($"AutoSelectQuality. CurrentQuality {currentQuality}, newQuality {newQuality}, lastFps {lastFps}");
			Model.Set("QualityIndex", newQuality);
			if (settings != null)
			{
				settings.Quality = newQuality;
			}
		}

		void RemoveFpsMetric()
		{
			PlayerPrefs.DeleteKey("LastFps");
			PlayerPrefs.Save();
		}

		private string GetNextSceneName()
		{
			return "LauncherPin";
		}

		private void LogDefineSymbol()
		{
			Log.Info("DS find Osx");
		}
	}
}
