/*
 * Tests GameModel's bet rules for two seats: the bet index wraps in both directions over the bet
 * array, each seat's bet is read from the array at its index, and a shorter array pulls indexes
 * back into range.
 */
using System.Collections.Generic;
using SolreTec.Common.GameComponents;
using Xunit;

namespace Tests.Framework
{
    [Collection("Engine")]
    public class GameModelTests
    {
        private static GameModel Create() => new GameModel(new Dictionary<string, object> { { "MaxPlayerCount", 2 } });

        [Fact]
        public void BetIndexWrapsBothWaysAndBetFollowsTheArray()
        {
            var model = Create();
            Assert.Equal(1, model.GetInt("P1Bet"));

            model.Set("P1BetIndex", 3);
            Assert.Equal(5, model.GetInt("P1Bet"));

            // With the default array of eight bets, −1 wraps to 7, whose bet is 100, and 8 wraps
            // to 0, whose bet is 1.
            model.Set("P1BetIndex", -1);
            Assert.Equal(7, model.GetInt("P1BetIndex"));
            Assert.Equal(100, model.GetInt("P1Bet"));

            model.Set("P1BetIndex", 8);
            Assert.Equal(0, model.GetInt("P1BetIndex"));
            Assert.Equal(1, model.GetInt("P1Bet"));
        }

        [Fact]
        public void ShorterBetArrayPullsIndexesInAndMaxBetIsTheLargestSeatBet()
        {
            var model = Create();
            model.Set("P1BetIndex", 6);
            model.Set("P2BetIndex", 2);
            Assert.Equal(50, model.GetInt("MaxCurrentPlayerBet"));

            // With only three entries, seat 1's index 6 is pulled down to 2, the last entry. Both
            // seats then bet 30, and the maximum falls from 50 to 30.
            model.Set("BetArray", new[] { 10, 20, 30 });
            Assert.Equal(2, model.GetInt("P1BetIndex"));
            Assert.Equal(30, model.GetInt("P1Bet"));
            Assert.Equal(30, model.GetInt("P2Bet"));
            Assert.Equal(30, model.GetInt("MaxCurrentPlayerBet"));
        }
    }
}
