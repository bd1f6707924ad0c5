/*
 * Tests two framework pieces on fresh SimpleModels: the screen-settings state machine, driven by
 * events and by time given to DoUpdate, and the value formatting used by the history item and by
 * GameUtils. Each test resets the engine host and replaces Settings.Model first, because both read
 * and write that static state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using org.ElvoMex.Core;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using RocketGame.UI;
using SolreTec;
using SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings;
using TMPro;
using UnityEngine;
using Xunit;

namespace Tests.Framework
{
    [Collection("Engine")]
    public class FsmAndTextTests
    {
        [Fact]
        public void ScreenSettingsStatesChangeOnEventsAndTimers()
        {
            EngineHost.Reset();
            Settings.Model = new SimpleModel();
            Settings.GlobalModel = new SimpleModel();
            Settings.GlobalModel.Set("TestFpsKey", "fps_tested");
            var fsmEvents = 0;
            // The counters tell the two events apart: StartFpsTest adds 1 and ConfirmSettings adds
            // 10, so 11 means each has fired once.
            Settings.Model.EventManager.Bind("StartFpsTest", () => fsmEvents++);
            Settings.Model.EventManager.Bind("ConfirmSettings", () => fsmEvents += 10);
            var fsm = new FSM();
            fsm.Add(new ScreenSettingsInitState());
            fsm.Add(new ScreenSettingsFpsTestState());
            fsm.Add(new ScreenSettingsReadyState());

            // Starting in FpsTest raises StartFpsTest once.
            fsm.Start("FpsTest");
            Assert.Equal(1, fsmEvents);
            // A reported 45 FPS moves the machine to Init, sets quality level 2 and opens the
            // screen selector window.
            fsm.Invoke("OnFpsTestDone", 45f);
            Assert.Equal("Init", fsm.CurrentStateName);
            Assert.Equal(2, QualitySettings.GetQualityLevel());
            Assert.True(Settings.Model.GetBool("ScreenSelectorWindow"));

            // Init confirms by itself after 10 s.
            fsm.DoUpdate(9.5f);
            // At 9.5 s nothing has been confirmed; the next 0.5 s reaches 10 s, ConfirmSettings
            // fires, and 1 + 10 = 11.
            Assert.Equal(1, fsmEvents);
            fsm.DoUpdate(0.5f);
            Assert.Equal(11, fsmEvents);

            fsm.Invoke("OnClickEvent");
            Assert.Equal("Ready", fsm.CurrentStateName);
            var music = ScreenSettingsModel.Music;
            // The MusicMode button flips ScreenSettingsModel.Music, and the title reports the new
            // state: if music was on before the click, it reads "Music off".
            fsm.Invoke("OnBtn", "MusicMode");
            Assert.Equal(!music, ScreenSettingsModel.Music);
            Assert.Equal(music ? "Music off" : "Music on", Settings.Model.GetString("MusicModeTitle"));
        }

        [Fact]
        public void KfAndMoneyAreFormattedAsTheViewsShowThem()
        {
            EngineHost.Reset();
            Settings.Model = new SimpleModel();
            var item = new GameObject("history").AddComponent<HistoryItemTmp>();
            // RocketHistoryData is a private nested type, so a List of it is made by reflection
            // and filled with four instances created through its non-public constructor.
            var stage = typeof(HistoryItemTmp).GetNestedType("RocketHistoryData", BindingFlags.NonPublic)!;
            var stages = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(stage))!;
            for (var i = 0; i < 4; i++)
            {
                stages.Add(Activator.CreateInstance(stage, true));
            }

            // The list goes into the private datas field before SetValue is called.
            typeof(HistoryItemTmp).GetField("datas", BindingFlags.Instance | BindingFlags.NonPublic)!.SetValue(item, stages);
            item.SetValue(153);
            var text = (TMP_Text)typeof(HistoryItemTmp).GetField("tValue", BindingFlags.Instance | BindingFlags.NonPublic)!
                .GetValue(item);
            // A value of 153 is shown as 1.53x, that is 153 / 100 with two decimals.
            Assert.Equal("1.53x", text!.text);

            // With no ValueFormat in the model, 12345 formats as 123.45.
            Assert.Equal("123.45", GameUtils.GetFormattedValueString(12345));
            Settings.Model.Set("ValueFormat", "{Value:pt(cur,0.01)}FUN");
            // Once ValueFormat is set, 705 becomes 7.05 followed by FUN. The extension method
            // called with EUR appends " EUR" after that.
            Assert.Equal("7.05FUN", GameUtils.GetFormattedValueString(705, "FUN"));
            Assert.Equal("7.05FUN EUR", 705L.GetFormattedValueString("EUR"));
        }
    }
}
