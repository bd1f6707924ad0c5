/*
 * Entry state of the screen-settings window. It shows the window, shows the display button only
 * when there is more than one monitor, and fills the resolution and quality dropdowns and the GPU
 * culling flags. Any button or click moves to Ready, and a button name is kept as TransparentBtn
 * so Ready can replay it.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Translation;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;
using Random = UnityEngine.Random;

namespace SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings
{
	public class ScreenSettingsInitState : ScreenSettingsBaseState
	{
		public override string StateName => "Init";

		public ScreenSettingsInitState()
		{
			AddEnter(Enter);
			// AutoDisableScreenSettings raises the ConfirmSettings event, so the settings can be
			// confirmed without a click.
			AddOne(AutoDisableScreenSettings, 10);
			Bind("OnClickEvent", OnClickEvent);
			Bind<string>("OnBtn", OnBtn);
		}

		void Enter()
		{
			Model.Set("ScreenSelectorWindow", true);
			Model.Set("DisplayButtonVisible", GetMonitorsCount() > 1);
			// Each property gets its own value back, which runs its setter again with the current
			// value.
			ScreenSettingsModel.Fullscreen = ScreenSettingsModel.Fullscreen;
			ScreenSettingsModel.Music = ScreenSettingsModel.Music;

			Log.Info($"displays = {Display.displays.Length}");
			SetResolutionsDrop();
			SetQualityDrop();
		}

		void OnBtn(string btn)
		{
			Model.Set("TransparentBtn", btn);
			Parent.Change("Ready");
		}

		private void OnClickEvent()
		{
			Parent.Change("Ready");
		}

		private void AutoDisableScreenSettings()
		{
			Model.EventManager.Invoke("ConfirmSettings");
		}

		/// <summary>
		/// Инициализация списков разрешения экрана в зависимости от возможностей девайса
		/// </summary>
		private void SetResolutionsDrop()
		{
			var priority = new List<ResolutionKey>
			{
				new ResolutionKey(1920, 1080), // Full HD
				new ResolutionKey(1600, 900), // 900p
				new ResolutionKey(1280, 720), // HD
				new ResolutionKey(2048, 1152), // QWXGA
				new ResolutionKey(2560, 1440), // WQHD
				new ResolutionKey(3200, 1800), // QHD+
				new ResolutionKey(3840, 2160), // 4K
			};

			var realW = Display.main.systemWidth;
			var realH = Display.main.systemHeight;
			var curKey = new ResolutionKey(realW, realH);

			var realPx = realW * realH;

			// On screens with fewer pixels than 1920x1080, the native size is moved or added to
			// the front; for example, 1366x768 goes ahead of 1920x1080.
			if (realPx < 1920 * 1080)
			{
				priority.RemoveAll(k => k.Equals(curKey));
				// And now we have the highest priority
				priority.Insert(0, curKey);
			}
			// Дедупликация сразу на входе в экран (первый проход по оригиналу)
			var seenResolutions = new HashSet<string>();

			// Берём оригинальные разрешения, но сразу отсевам дубликаты
			var finalResolutions = new List<Resolution>();

			// Screen.resolutions can list the same size more than once, so only the first entry
			// for each width and height is kept.
			foreach (var r in Screen.resolutions)
			{
				var key = r.width + "x" + r.height;
				if (seenResolutions.Add(key))
				{
					finalResolutions.Add(r);
				}
			}

			// The native size is added with refresh rate 60 when the device list lacks it, so it
			// can still be offered.
			if (finalResolutions.All(r => r.width != realW || r.height != realH))
			{
				finalResolutions.Add(new Resolution { width = realW, height = realH, refreshRate = 60 });
			}
			
			// Listed sizes sort by their priority position. Unlisted sizes all share int.MaxValue
			// and then sort by ascending pixel count. For example, 1920x1080 (position 0) precedes
			// 1280x720 (position 2), which precedes unlisted 1024x768 and then 1680x1050.
			finalResolutions = finalResolutions
				.OrderBy(r =>
				{
					var idx = priority.FindIndex(x => x.Equals(new ResolutionKey(r.width, r.height)));
					return idx >= 0 ? idx : int.MaxValue;
				})
				.ThenBy(r =>
				{
					var idx = priority.FindIndex(x => x.Equals(new ResolutionKey(r.width, r.height)));
					return idx < 0 ? r.width * r.height : 0;
				})
				.ToList();

			var resolutionOptions = finalResolutions
				.Select(r => $"{r.width}x{r.height}")
				.ToList();

			var resIndex = 0; // Первый (самый приоритетный)

			Model.Set("ResolutionsOptions", resolutionOptions);
			Model.Set("ResolutionsIndex", resIndex);
			Model.EventManager.Invoke("OnResolutionsRefresh");
		}

		private void SetQualityDrop()
		{
			string[] qualityNames = QualitySettings.names;
			List<string> qualityOptions = new();
			foreach (var name in qualityNames)
			{
				// Option labels come from translation keys built from each quality name,
				// lowercased with spaces removed; for example, "Very High" gives
				// app.screenSettings.veryhigh.
				qualityOptions.Add(Text.Get("app.screenSettings." + name.ToLower().Replace(" ", "")));
			}
			Model.Set("QualityOptions", qualityOptions);
			Model.Set("QualityIndex", QualitySettings.GetQualityLevel());
			
			// set gpu culling validation
			var asset = GraphicsSettings.currentRenderPipeline as UniversalRenderPipelineAsset;
			var gpuResidentEnabled = asset != null && asset.gpuResidentDrawerEnableOcclusionCullingInCameras;

			var deviceName = SystemInfo.graphicsDeviceName.ToLowerInvariant();
			var isIntel = deviceName.Contains("intel") || SystemInfo.graphicsDeviceVendor.ToLowerInvariant().Contains("intel");
			
			// GPU culling is turned on only when the active pipeline is URP with GPU-resident
			// occlusion culling enabled in cameras, and not on Intel graphics, where the warning
			// flag is set instead.
			ScreenSettingsModel.GPUCulling = !isIntel && gpuResidentEnabled;
			ScreenSettingsModel.GPUCullingWarning = isIntel;
			Model.EventManager.Invoke("OnQualityRefresh");
		}
		
		// Простой внутренний класс для ключа ресолюций
		private class ResolutionKey
		{
			public int Width { get; }
			public int Height { get; }

			public ResolutionKey(int w, int h)
			{
				Width = w;
				Height = h;
			}

			public override bool Equals(object obj)
			{
				return obj is ResolutionKey r &&
				       Width == r.Width && Height == r.Height;
			}

			public override int GetHashCode()
			{
				return (Width, Height).GetHashCode();
			}
		}
	}
}
