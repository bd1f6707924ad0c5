/*
 * Runs a timed frame-rate benchmark at the highest quality level, started through the bound
 * "StartFpsTest" action. StartFpsTest raises quality, shows the countdown and, after 0.3 seconds,
 * fills the model with fake history, jackpots and bots so the scene has content to render.
 * UpdateThis counts down each frame and samples frame times after the first quarter. StopFpsTest
 * turns the samples into an average, stores it as AvgFps and passes it to the state machine with
 * OnFpsTestDone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Games.Common;
using static org.ElvoMex.Core.Settings;
using org.ElvoMex.Core.Translation;
using RocketGame.FsmMain;
using ZalmeNo.Internal.Proto.Cylarel;
using TMPro;
using UnityEngine;

namespace SolreTec.Common.SystemSrc.CommonScenes.ScreenSettings
{
    /// <summary>
    /// Measurement of the average fps on high quality graphics.
    /// </summary>
    public class FpsTest : Binder
    {
        [SerializeField] GameObject _container;
        [SerializeField] TMP_Text _text;
        /// <summary>
        /// Total countdown in seconds; only the last 75 percent of it is measured.
        /// </summary>
        [SerializeField] int _testDurationSeconds = 20;
        /// <summary>
        /// Monospace width passed to FormatMonospace so the countdown digits keep a fixed width.
        /// </summary>
        [SerializeField] int _mspace = 48;

        /// <summary>
        /// Seconds left; zero or below means no test is running.
        /// </summary>
        float _currentTime;

        int _framesCount;
        float _frameTimeSum;

        public FpsTest()
        {
            AddAwake(OnAwakeThis);
            AddUpdate(UpdateThis);
        }

        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind("StartFpsTest", StartFpsTest);
        }

        void OnAwakeThis()
        {
            _container.SetActive(false);
            _text.gameObject.SetActive(false);
        }

        void UpdateThis()
        {
            // Idle until StartFpsTest sets the countdown.
            if (_currentTime <= 0)
            {
                return;
            }
            
            _currentTime -= Time.deltaTime;
            
            // Skips the first quarter as warm-up. With 20 seconds, frames count once fewer than 15
            // remain, giving about 15 seconds of samples.
            if (_currentTime < _testDurationSeconds * 0.75f)
            {
                _framesCount++;
                _frameTimeSum += Time.deltaTime;
            }

            _text.text = Text.Get("app.common.test_fps", GameUtils.FormatMonospace($"{_currentTime:F1}", _mspace));
            
            if (_currentTime <= 0)
            {
                StopFpsTest();
            }
        }

        void StartFpsTest()
        {
            Log.Info("FpsTest started");
            // names.Length - 1 is the highest quality level; true also applies the expensive
            // changes.
            QualitySettings.SetQualityLevel(QualitySettings.names.Length - 1, true);
            _container.SetActive(true);
            _text.gameObject.SetActive(true);

            // Resetting the counters lets the test be run again from scratch.
            _currentTime = _testDurationSeconds;
            _framesCount = 0;
            _frameTimeSum = 0;
            CreateNewPath(false)
                .Wait(0.3f)
                .Action(GenerateTestFPSData);
        }

        void StopFpsTest()
        {
            // Frames divided by summed frame time; for example, 900 frames over 15 seconds gives
            // 60.
            float averageFps = _framesCount / _frameTimeSum;

            Log.Info($"FpsTest done: detecting time = {_frameTimeSum}, frames = {_framesCount}, avg fps = {averageFps:F1}");
            
            _container.SetActive(false);
            _text.gameObject.SetActive(false);
            
            Model.Set("AvgFps", averageFps);

            Fsm.Invoke("OnFpsTestDone", averageFps);
        }

        void GenerateTestFPSData()
        {
            GenerateHistory();
            GenerateJackpots();
            GenerateBots();
        }

        void GenerateHistory()
        {
            var fakeValues = new List<long>
            {
                101,
                207,
                412,
                218,
                935,
                1080,
                859,
                335,
                602,
                2019,
            };
            
            Model.Set("History", fakeValues);
        }

        void GenerateJackpots()
        {
            var jackpots = new List<PEventJackpot>
            {
                new PEventJackpot
                {
                    Accumulate = 1000,
                    JackpotId = 1,
                    JackpotName = "MEGA JACKPOT",
                },
                new PEventJackpot
                {
                    Accumulate = 2000,
                    JackpotId = 2,
                    JackpotName = "MEGA JACKPOT",
                },
                new PEventJackpot
                {
                    Accumulate = 3000,
                    JackpotId = 3,
                    JackpotName = "MEGA JACKPOT",
                },
                new PEventJackpot
                {
                    Accumulate = 4000,
                    JackpotId = 4,
                    JackpotName = "MEGA JACKPOT",
                },
                new PEventJackpot
                {
                    Accumulate = 5000,
                    JackpotId = 5,
                    JackpotName = "MEGA JACKPOT",
                },
                new PEventJackpot
                {
                    Accumulate = 6000,
                    JackpotId = 6,
                    JackpotName = "MEGA JACKPOT",
                    JpKey = "aaa",
                },
            };
            
            Model.Set("Jackpots", jackpots);
            // Raised after the list is stored so listeners pick up the fake jackpots at once.
            Model.EventManager.Invoke("OnJackpotsUpdateForce");
        }

        void GenerateBots()
        {
            var settings = new FakeLocalBotsSettings();

            // Shuffles by a random sort key, then at most 10 entries are taken.
            var list = settings.GetRandomRocketBetInfo().OrderBy(x => UnityEngine.Random.value).ToList();
            int botCount = Mathf.Min(10, list.Count);

            var res = new List<RoundBetInfo>(botCount);
            
            for (int i = 0; i < botCount; i++)
            {
                RoundBetInfo bi = list[i];
                // Each chosen bot gets a bet of 100 and the current Unix time in milliseconds.
                bi.Bet = 100;
                bi.Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                res.Add(bi);
            }

            Model.Set("BotsFakeLocal", res);
        }
    }
}
