/*
 * Plugs the plain TestBotPlayer and TestBotDevice into the TestBotMain harness through its two
 * factory overrides; each device keeps the player factory delegate it is handed and uses it to
 * build its seats.
 */
using System;
using Google.Protobuf;
using org.ElvoMex.Core.Model;

namespace SolreTec.TestBots
{
    // The load-test harness for the rocket game: rocket bot devices with rocket bot players.
    public class RocketTestBotMain : TestBotMain
    {
        protected override TestBotPlayer CreatePlayer(int place, DynamicModel model, TestBotGameClient gameClient, FastLogger logger)
        {
            return new TestBotPlayer(place, model, gameClient, logger);
        }

        protected override TestBotDevice CreateDevice(ByteString token, int index, int accountId, FastLogger logger,
            Func<int, DynamicModel, TestBotGameClient, FastLogger, TestBotPlayer> playerFactory)
        {
            return new TestBotDevice(token, accountId, logger, playerFactory);
        }
    }
}
