/*
 * On entry it raises StartFpsTest and waits for OnFpsTestDone. That handler maps the average FPS
 * to a quality level, marks the test as done in PlayerPrefs under the configured TestFpsKey, and
 * moves to Init.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.FiniteStateMachine;
using UnityEngine;

namespace SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings
{
	public class ScreenSettingsFpsTestState : FSMState
	{
		public override string StateName => "FpsTest";

		public ScreenSettingsFpsTestState()
		{
			AddEnter(Enter);
			Bind<float>("OnFpsTestDone", OnFpsTestDone);
		}

		void Enter()
		{
			Model.EventManager.Invoke("StartFpsTest");
		}

		void OnFpsTestDone(float avgFps)
		{
			// Bands: 50 or more gives 3, 40 to under 50 gives 2, 30 to under 40 gives 1, and below
			// 30 gives 0; for example, 45 fps gives 2.
			int qualityLevel;
			if (avgFps >= 40)
			{
				if (avgFps >= 50)
				{
					qualityLevel = 3;
				}
				else
				{
					qualityLevel = 2;
				}
			}
			else
			{
				if (avgFps >= 30)
				{
					qualityLevel = 1;
				}
				else
				{
					qualityLevel = 0;
				}
			}
			Log.Info($"FpsTest result: avg fps = {avgFps:F1}, setting quality level = {qualityLevel} ({QualitySettings.names[qualityLevel]})");
			QualitySettings.SetQualityLevel(qualityLevel, true);
			PlayerPrefs.SetInt(Settings.GlobalModel.GetString("TestFpsKey"), 1);
			PlayerPrefs.Save();
			Parent.Change("Init");
		}
	}
}
