/*
 * Lets the user choose which monitor is main and which is second, and writes the choice into
 * ScreenSettingsModel. On entry it loads the applied indices and the second-display flag and fills
 * both dropdowns. Dropdown changes keep the two picks apart. Apply commits them and returns to
 * Ready; Close returns to Ready without committing.
 */
using org.ElvoMex.Core;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings
{
	public class ScreenSettingsDisplaySettingsState : ScreenSettingsBaseState
	{
		public override string StateName => "DisplaySettings";

		int _mainDisplay;
		int _secondDisplay;
		int _displays;

		public ScreenSettingsDisplaySettingsState()
		{
			AddEnter(Enter);
			AddExit(Exit);
			Bind<string>("OnBtn", OnBtn);
			Bind<string, string>("OnDropdownValueChanged", OnDropdownValueChanged);
		}

		void Enter()
		{
			// _displays limits how many options SetDisplayDrop lists, so it has to be read before
			// RefreshDisplays runs.
			_displays = GetMonitorsCount();

			Model.Set("DisplaySettingsWindow", true);
			Settings.GlobalModel.Set("SecondDisplayEnable", ScreenSettingsModel.AppliedSecondDisplayEnabled);
			ResetSelectedValues();
			RefreshDisplays();
		}

		private void RefreshDisplays()
		{
			SetDisplayDrop("Main", _mainDisplay);
			SetDisplayDrop("Second", _secondDisplay);
		}

		void Exit()
		{
			Model.Set("DisplaySettingsWindow", false);
		}

		void OnBtn(string btn)
		{
			switch (btn)
			{
				case "SecondDisplay":
					var updated = !Settings.GlobalModel.GetBool("SecondDisplayEnable");
					Settings.GlobalModel.Set("SecondDisplayEnable", updated);
					// Turning the second display off drops any unapplied picks by reloading the
					// applied indices.
					if (!updated)
						ResetSelectedValues();
					RefreshDisplays();
					break;
				case "Apply":
					Apply();
					break;
				case "Close":
					Parent.Change("Ready");
					break;
			}
		}

		private void ResetSelectedValues()
		{
			_mainDisplay = ScreenSettingsModel.AppliedMainDisplayIndex;
			_secondDisplay = ScreenSettingsModel.AppliedSecondDisplayIndex;
		}

		private void OnDropdownValueChanged(string dropdown, string value)
		{
			var index = -1;
			if (!int.TryParse(value, out index)) 
				return;
			
			index -= 1; // because we show index starting with 1 hardcoded
	
			// Example: choosing "2" for main while second is already 1 makes them equal, so second
			// moves to the lowest other index, 0.
			if (dropdown == "MainDisplay")
			{
				_mainDisplay = index;
				if (_mainDisplay == _secondDisplay)
				{
					_secondDisplay = GetAnyOtherDisplayIndex(_mainDisplay);
				}
				RefreshDisplays();
			}
			else if (dropdown == "SecondDisplay")
			{
				// Unlike the main branch, this one redraws the dropdowns only when a clash forced
				// main to move.
				_secondDisplay = index;
				if (_secondDisplay == _mainDisplay)
				{
					_mainDisplay = GetAnyOtherDisplayIndex(_secondDisplay);
					RefreshDisplays();
				}
			}
		}

		private void Apply()
		{
			const int MainDisplayIndex = 0;
			
			var secondEnabled = Settings.GlobalModel.GetBool("SecondDisplayEnable");
			Log.Info($"Apply monitor settings - main={_mainDisplay}, secondEnable={secondEnabled}, second={_secondDisplay}");
			ScreenSettingsModel.AppliedSecondDisplayEnabled = Settings.GlobalModel.GetBool("SecondDisplayEnable");

			if (secondEnabled)
			{
				ScreenSettingsModel.AppliedMainDisplayIndex = _mainDisplay;
				ScreenSettingsModel.AppliedSecondDisplayIndex = _secondDisplay;
			}
			else
			{
				// With the second display off, main is forced to display 0 and second to the first
				// other index, which is 1 whenever two or more monitors exist.
				ScreenSettingsModel.AppliedMainDisplayIndex = MainDisplayIndex;
				ScreenSettingsModel.AppliedSecondDisplayIndex = GetAnyOtherDisplayIndex(MainDisplayIndex);
			}

			ScreenSettingsModel.DeactivateUnusedDisplays();
			Parent.Change("Ready");
		}

		int GetCurrentDisplayIndex()
		{
			var monitors = new List<DisplayInfo>();
			Screen.GetDisplayLayout(monitors);
			for (int i = 0; i < monitors.Count; i++)
			{
				if (monitors[i].Equals(Screen.mainWindowDisplayInfo))
				{
					return i;
				}
			}

			return -1; // impossible for initialized monitor setup
		}

		/// <summary>
		/// Scans the live display layout rather than _displays and returns the lowest index other
		/// than exclude; returns -1 when that is the only display.
		/// </summary>
		int GetAnyOtherDisplayIndex(int exclude)
		{
			var monitors = new List<DisplayInfo>();
			Screen.GetDisplayLayout(monitors);
			for (int i = 0; i < monitors.Count; i++)
			{
				if (i != exclude)
				{
					return i;
				}
			}

			return -1; // impossible for initialized monitor setup
		}
  
		/// <summary>
		/// Labels run from 1 to _displays, skipping exclude, and are stored with the selected index
		/// under keys prefixed by dropDown, such as MainDisplayOptions.
		/// </summary>
		void SetDisplayDrop(string dropDown, int currentIndex, int exclude = -1)
		{
			var displays = new List<string>();
			for (int i = 0; i < _displays; i++)
			{
				if (i != exclude)
				{
					displays.Add($"{i + 1}");
				}
			}

			Model.Set(dropDown + "DisplayOptions", displays);
			Model.Set(dropDown + "DisplayIndex", currentIndex);
			Model.EventManager.Invoke("On" + dropDown + "DisplayRefresh");
		}
	}
}
