using org.ElvoMex.Core;
using UnityEngine;

namespace SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings
{
	public class ScreenSettingsReadyState : ScreenSettingsBaseState
	{
		public override string StateName => "Ready";

		public ScreenSettingsReadyState()
		{
			AddEnter(Enter);
			AddExit(Exit);
			Bind<string>("OnBtn", OnBtn);
		}

		void Enter()
		{
			Model.Set("DisplayButtonVisible", GetMonitorsCount() > 1);
			var transparentBtn = Model.GetString("TransparentBtn", "");
			if (!string.IsNullOrEmpty(transparentBtn))
			{
				OnBtn(transparentBtn);
				Model.Set("TransparentBtn", null);
			}
		}

		void Exit()
		{
		}

		void OnBtn(string btn)
		{
			switch (btn)
			{
				case "DisplaySettings":
					Parent.Change("DisplaySettings");
					break;
				case "WindowMode":
#if !UNITY_WEBGL
					ScreenSettingsModel.Fullscreen = !ScreenSettingsModel.Fullscreen;
#endif
					break;
				case "MusicMode":
					ScreenSettingsModel.Music = !ScreenSettingsModel.Music;
					break;
				case nameof(ScreenSettingsModel.GPUCulling):
					ScreenSettingsModel.GPUCulling = !ScreenSettingsModel.GPUCulling;
					break;
				case "Play":
					Model.EventManager.Invoke("ConfirmSettings");
					break;
			}
		}
	}
}
