/*
 * Shared state base: GetMonitorsCount fills a fresh list from Unity's display layout and returns
 * its entry count.
 */
using org.ElvoMex.Core.FiniteStateMachine;
using System.Collections.Generic;
using UnityEngine;

namespace SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings
{
	public class ScreenSettingsBaseState : FSMState
	{
		protected int GetMonitorsCount()
		{
			var monitors = new List<DisplayInfo>();
			Screen.GetDisplayLayout(monitors);
			return monitors.Count;
		}
	}
}
