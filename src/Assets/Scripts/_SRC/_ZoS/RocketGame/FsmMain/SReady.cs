/*
 * Serves as the betting phase between rounds. On entry it resets the round's path, the fake-bot
 * list and queue and the skip counter, marks the model ready and the device available, asks for
 * the rocket skin, and requests game info again. It switches to "Play" as soon as the status is
 * Play, both on entry and on later events. While holiday mode is on, it plays the holiday bet
 * music. When local bots are enabled, CheckBots adds fake bets over time until real and fake bots
 * together reach the round's maximum.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Games.Common;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Core.Path;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;
using UniRx;
using UnityEngine;
using Random = UnityEngine.Random;

namespace RocketGame.FsmMain
{
    public class SReady : ARocketGameBaseState
    {
        public override string StateName => "Ready";

        /// <summary>
        /// Its Max is recalculated at every entry by CalcMax and limits the number of bots allowed
        /// each round.
        /// </summary>
        private FakeLocalBotsSettings _fakeLocalBotsSettings = new();
        private CPath _path;

        private Queue<RoundBetInfo> _fakeBotsQueue;
        /// <summary>
        /// Counts bots not added because of a connection problem, so they can be added in one burst
        /// once the connection is back.
        /// </summary>
        private int _skippedBotsOnConnection;
        
        public SReady(DynamicModel model) : base(model)
        {
            AddEnter(Enter);
            AddEnter(RefreshInfo);
            AddEnter(OnStateChanged);
            AddEnter(CheckModeSpecificSounds);
            AddOne(CheckBots, 1f);
            AddLoop(UpdatePath, 0.1f);
            AddExit(UnbindSpecificSounds);
            Bind("OnStateChanged", OnStateChanged);
        }
        
        public void Enter()
        {
	        // A new path each round drops any CheckBots retries still pending from the previous
	        // round.
	        _path = CPath.Create();
	        _fakeLocalBotsSettings.CalcMax();
	        _skippedBotsOnConnection = 0;

	        Model.Set("ReadyState", true);
	        Model.Set("DeviceAvailable", true);
	        // A new empty list and queue make the first CheckBots of the round refill the queue
	        // from the settings.
	        BotsFakeLocal = new List<RoundBetInfo>();
	        _fakeBotsQueue = new Queue<RoundBetInfo>();
	        
	        Model.EventManager.Invoke("UpdateRocketSkin");
	        LogState("ready");
        }

        private void CheckModeSpecificSounds()
        {
	        if (Settings.GlobalModel.GetBool("XmasMode"))
	        {
		        Model.EventManager.Invoke("OnSoundManagerPlay", "xmas_bg_bet");
	        }
	        
	        // Bound on every entry and unbound in UnbindSpecificSounds on exit, so the handler is
	        // never registered twice.
	        Settings.GlobalModel.EventManager.Bind<bool>("OnXmasModeChanged", OnXmasModeChanged);
        }

        private void UnbindSpecificSounds()
        {
	        Settings.GlobalModel.EventManager.UnBind<bool>("OnXmasModeChanged", OnXmasModeChanged);
        }
        
        private void OnXmasModeChanged(bool isModeActive)
        {
	        if (isModeActive)
	        {
		        Model.EventManager.Invoke("OnSoundManagerPlay", "xmas_bg_bet");
	        }
	        else
	        {
		        Model.EventManager.Invoke("OnSoundManagerStop", "xmas_bg_bet");
	        }
        }

        public void CheckBots()
        {
	        if (!Settings.GlobalModel.GetBool("EnableLocalBot"))
	        {
		        return;
	        }
	        
	        
	        // Bots start only once 2200 time units have passed since the round's start time. Until
	        // then the check retries every 0.5.
	        if (State.CurrentTime - State.StartTime < 2200)
	        {
		        _path.Wait(0.5f).Action(CheckBots);
		        return;
	        }

	        if (_fakeBotsQueue == null || _fakeBotsQueue.Count == 0)
	        {
		        var botList = _fakeLocalBotsSettings.GetRandomRocketBetInfo().OrderBy(_ => Random.value).ToList();
		        _fakeBotsQueue = new Queue<RoundBetInfo>(botList);
	        }
	        
	        // When there are no real bots, the round's total has reached Max, or no bots are left
	        // to add, the check stops and schedules nothing more this round.
	        if (Bots == null || Bots.Count + BotsFakeLocal.Count >= _fakeLocalBotsSettings.Max || _fakeBotsQueue.Count == 0)
	        {
		        return;
	        }

	        if (Model.GetBool("ConnectionProblem"))
	        {
		        // While the connection is down, each check counts one skipped bot as long as real,
		        // fake and skipped bots together stay below Max. Once the limit is reached, it
		        // only retries after 0.5 to 1.
		        if (Bots.Count + BotsFakeLocal.Count + _skippedBotsOnConnection < _fakeLocalBotsSettings.Max)
		        {
			        _skippedBotsOnConnection++;
		        }
		        else
		        {
			        _path.Wait(Random.Range(0.5f, 1f)).Action(CheckBots);
			        return;
		        }
	        }
	        else
	        {
		        var betArray = Model.Get("BetArray", new []{100});
		        // Squaring the random value pushes the choice toward cheaper bets among the first
		        // five entries. For example, with five entries and a value of 0.5 the index is
		        // floor(0.25 * 5) = 1, and with 0.9 it is floor(0.81 * 5) = 4.
		        var index = Mathf.FloorToInt(Mathf.Pow(Random.value, 2) * Mathf.Min(5, betArray.Length));
		        var bot = _fakeBotsQueue.Dequeue();
		        bot.Bet = betArray[index];
		        bot.Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		        BotsFakeLocal.Add(bot);
		        Model.Refresh("BotsFakeLocal");
		        // After recovery, each skipped bot triggers an immediate extra call. For example,
		        // with 2 skipped the bots are added back to back while the counter goes 2, 1, 0.
		        // The Max check stops the chain early if needed.
		        if (_skippedBotsOnConnection > 0)
		        {
			        _skippedBotsOnConnection--;
			        CheckBots();
			        return;
		        }
	        }
	        
	        // Random.Range with int arguments excludes 100, so there is an even chance of adding
	        // the next bot at once or after 0.5 to 1.
	        if (Random.Range(0, 100) < 50)
	        {
		        CheckBots();
	        }
	        else
	        {
		        _path.Wait(Random.Range(0.5f, 1f)).Action(CheckBots);
	        }
        }

        public void RefreshInfo()
        {
             // Unlike the init state, a missing GameInfo here only logs a warning and leaves the
             // model as it is.
             var observableOut = Client.Request(new MwRocketRequest
             {
                 RequestGameInfo = true,
                 RequestHistoryInfo = true
             }, null, true, 0, true);
             observableOut
	             .ObserveOnMainThread()
	             .Subscribe(res =>
                 {
                     if (res.ResponseRocket.GameInfo != null)
                     {
                         org.ElvoMex.Core.Games.Common.RocketUtils.ApplyInfo(Model, res.ResponseRocket.GameInfo);
                     }
                     else
                     {
                         Log.Warn($"Info is NULL");
                     }
                 }, Log.Error);
        }

        private void UpdatePath()
        {
	        if (Parent.CurrentStateName == StateName)
	        {
		        _path?.DoUpdate(0.1f);
	        }
        }
            
        public void OnStateChanged()
        {
	        switch (State.Status)
	        {
		        // Only Play leads out of this state. Any other status keeps the betting phase
		        // running.
		        case PEventGameState.Play:
			        Parent.Change("Play");
			        break;
	        }
        }
    }
}
