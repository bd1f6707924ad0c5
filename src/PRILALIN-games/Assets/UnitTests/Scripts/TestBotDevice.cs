/*
 * Runs one simulated device. Init builds the game client and the rocket client, links them both
 * ways, publishes them in the device's own model under the keys the players read, and creates the
 * configured number of players. UpdateThis then pumps the client, polls the round state and ticks
 * each player, in that order. Init must run before UpdateThis, which uses the clients without null
 * checks.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Tools.Internal;
using SolreTec.Common.Internal.Client;
using SolreTec.Common.Internal.Middleware;
using SolreTec.RocketGame.InternalRocket;
using UniRx;
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.TestBots
{
    // One bot device: its own model and game client over the real transport, the rocket game's handler on it
    // (as RocketGameMain sets it), a state poll each second (as the game's updater) and its bot players.
    public class TestBotDevice : IDisposable
    {
        public List<TestBotPlayer> Players { get; } = new();
        public GameStats.GameStats DeviceStats => _gameClient.Stats;
        public TcpStats TcpStats => _gameClient?.TcpStats;

        private readonly ByteString _token;
        private readonly int _accountId;
        private readonly FastLogger _logger;
        private readonly Func<int, DynamicModel, TestBotGameClient, FastLogger, TestBotPlayer> _playerFactory;
        private readonly DynamicModel _model = new SimpleModel();
        private TestBotGameClient _gameClient;
        private RocketGameClient _rocketClient;
        private float _poll;

        public TestBotDevice(ByteString token, int accountId, FastLogger logger,
            Func<int, DynamicModel, TestBotGameClient, FastLogger, TestBotPlayer> playerFactory)
        {
            _token = token;
            _accountId = accountId;
            _logger = logger;
            _playerFactory = playerFactory;
        }

        public void Init()
        {
            _gameClient = new TestBotGameClient(_accountId, _token, _logger, _model);
            _rocketClient = new RocketGameClient(_model, _gameClient, new MiddlewareConverterRocket(), PModule.PGamesPilot, null);
            _gameClient.ClientHandler = _rocketClient;
            // TestBotPlayer looks up its request client under "RocketGameClient" in this same
            // model, so the key must match.
            _model.Set("RocketGameClient", _rocketClient);
            _model.Set("GameClient", _gameClient);

            for (int place = 0; place < TestCfg.Settings.PlayersOnDevice; place++)
            {
                Players.Add(_playerFactory(place, _model, _gameClient, _logger));
            }
        }

        public void UpdateThis(float deltaTime)
        {
            _gameClient.UpdateThis();

            _poll -= deltaTime;
            // _poll starts at 0, so the first connected update polls at once, then about once a
            // second by frame time; while disconnected the timer keeps falling, so a poll fires on
            // the first update after reconnecting.
            if (_poll <= 0 && _gameClient.Connected)
            {
                _poll = 1;
                // The state answer itself is ignored here; a failed poll only increments the
                // device's StatePollError counter.
                _rocketClient.Request(new MwRocketRequest {RequestState = true})
                    .Subscribe(_ => { }, _ => DeviceStats.AddStat("StatePollError"));
            }

            foreach (TestBotPlayer player in Players)
            {
                player.UpdateThis(deltaTime);
            }
        }

        public void Dispose()
        {
            _gameClient?.Dispose();
        }
    }
}
