/*
 * Checks the generated protobuf types: a pilot bet request must encode and parse back equal, the
 * game descriptor must load with its dependency tree, and a response's text form must show proto
 * enum names and list values.
 */
using System.Linq;
using Google.Protobuf;
using Xunit;
using ZalmeNo.Internal.Proto.Cylarel;

namespace Tests.Proto
{
    public class WireMessagesTests
    {
        [Fact]
        public void ClientRequestWithPilotBetSurvivesEncoding()
        {
            var request = new PClientRequest
            {
                Token = ByteString.CopyFromUtf8("device-token"),
                Trx = ByteString.CopyFromUtf8("trx-1"),
                Module = PModule.PGamesPilot,
                Auth = new PAuth { Version = "1.0", Players = 8, ClientId = PClient.Pilot },
                Pilot = new PPilotGameRequest
                {
                    Token = ByteString.CopyFromUtf8("device-token"),
                    Bet = new PPilotBet { Place = 3, Bet = 500, Status = PPilotBetStatus.Accept }
                }
            };

            // ParseFrom reads the bytes of ToByteArray; Assert.Equal relies on the generated value
            // equality, so every set field must survive.
            var decoded = PClientRequest.Parser.ParseFrom(request.ToByteArray());

            Assert.Equal(request, decoded);
            Assert.Equal("trx-1", decoded.Trx.ToStringUtf8());
            // The u and ul suffixes match the unsigned field types.
            Assert.Equal(8u, decoded.Auth.Players);
            Assert.Equal(500ul, decoded.Pilot.Bet.Bet);
            Assert.Equal(3u, decoded.Pilot.Bet.Place);
        }

        [Fact]
        public void AllDescriptorsLoadAndResponsePrints()
        {
            var game = CylarelGameReflection.Descriptor;
            Assert.Equal("Stellar_game.proto", game.Name);
            // 16 direct imports. Their own imports, the game file and the web descriptor make 19
            // distinct file names in all.
            Assert.Equal(16, game.Dependencies.Count);
            var all = game.Dependencies.SelectMany(d => d.Dependencies).Concat(game.Dependencies).Append(game)
                .Append(CylarelWebReflection.Descriptor)
                .Select(d => d.Name).Distinct().ToList();
            Assert.Equal(19, all.Count);
            // PClientResponse is the second message type declared in the game file.
            Assert.Same(PClientResponse.Descriptor, game.MessageTypes[1]);

            var response = new PClientResponse
            {
                Trx = ByteString.CopyFromUtf8("t"),
                Status = PStatus.Ok,
                Pilot = new PPilotGameResponse
                {
                    Status = PPilotStatus.Ok,
                    State = new PPilotState { Id = 7, GameState = PEventGameState.Play, Value = 150 }
                },
                Ping = new PPing()
            };
            response.Pilot.History.Add(230);

            // The generated ToString prints JSON-style text, with enums under their proto names.
            var text = response.ToString();
            Assert.Contains("P_PILOT_STATUS_OK", text);
            Assert.Contains("P_EVENT_GAME_STATE_PLAY", text);
            Assert.Contains("230", text);
        }
    }
}
