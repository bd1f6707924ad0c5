using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using SolreTec.TestBots;
using UnityEngine;
using Xunit;

namespace Tests.TestBots
{
    [Collection("Engine")]
    public class TestBotsTests
    {
        [Fact]
        public void TwoDeviceTokensMakeTwoBotsThatBetInARoundAndCountTheirResults()
        {
            EngineHost.Reset();
            var dir = Path.Combine(Path.GetTempPath(), "bots-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("PROGRAM_DATA_DIR", dir);
            Settings.GlobalModel = new SimpleModel();
            // Binding port 0 lets the OS pick a free port. The port is released for the game
            // server, and something else could take it in between.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            TestCfg.Path = Path.Combine(dir, "TestBots");
            // With CancelChance 0 every placed bet stays to be taken. TakeKfMax 1.05 makes the
            // bots take their bets early.
            TestCfg.Settings = new TestSettings {Port = port, TimeDelayInitBots = 0.1f, CancelChance = 0, TakeKfMax = 1.05f, FileDebug = true};
            TestCfg.SaveSettings();

            global::Host.Start.Boot(new[] {"--bots"});
            // This step loads the bots scene before the server exists.
            EngineHost.Step(0.05f);
            // The server starts after the scene load (which would drop its objects); the bots connect after 2 s.
            var server = new GameServer.GameServer(port);
            // Short rounds in each device's game, as a scene could set them: 1.5 s of bets, 3-4 s of flight from kf 1.
            foreach (var device in UnityEngine.Object.FindObjectOfType<TestBotMain>().DevicesLoaded)
            {
                // The device token, turned into bytes, selects that device's game on the server.
                var game = server.Game(Google.Protobuf.ByteString.CopyFrom(org.ElvoMex.Tools.KeyGenUtils.StringToByteArray(device.Token)));
                global::Host.Scenes.Set(game, "_betStateTimeSec", 1.5f);
                global::Host.Scenes.Set(game, "_timeFromStart", 0UL);
                global::Host.Scenes.Set(game, "_randomTimeFly", new Vector2(3, 1));
            }
            var end = DateTime.Now.AddSeconds(40);
            string screen = "";
            // The loop waits up to 40 s of real time for both bots to take a bet.
            while (DateTime.Now < end && !screen.Contains("TakeBetSuccess: 2"))
            {
                EngineHost.Step(0.05f);
                Thread.Sleep(10);
                screen = EngineHost.Screen();
            }
            // The server is disposed before the asserts, so a failing assert does not leave it
            // holding the port.
            server.Dispose();

            // Both sample tokens became bots that connected, bet and took their bets below x1.05, and the
            // statistics (players, devices, TCP) are on screen and in the result files.
            Assert.Contains("Devices:2/2", screen);
            Assert.Contains("TransportConnected: 2", screen);
            Assert.Contains("TakeBetSuccess: 2", screen);
            // Each bot places at least once, which gives 2 or more.
            Assert.Matches(@"PlaceBetSuccess: [2-9]", screen);
            Assert.Matches(@"TakeBetWin: [1-9]", screen);
            Assert.NotEmpty(Directory.GetFiles(Path.Combine(TestCfg.PathResult, "ResultLogs")));
        }
    }
}
