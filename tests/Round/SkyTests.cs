/*
 * Runs one flight and one bet phase through the server from RoundTests.StartGame and checks the
 * background against each. The planet's anchored position and the star particles' x multiplier are
 * read before any state is pushed, so every later value is compared with the resting look. The
 * spawners are found once in flight and checked again after the reset.
 */
using RocketGame.Bg;
using SolreTec.Common.Internal.Middleware;
using UnityEngine;
using Xunit;
using ZalmeNo.Internal.Proto.Cylarel;

namespace Tests.Round
{
    [Collection("Engine")]
    public class SkyTests
    {
        // The sky follows the round: in flight the planet arcs away, the star particles speed up and objects fly;
        // at the next bet phase all is reset.
        [Fact]
        public void SkyMovesInTheFlightAndResetsInTheBetPhase()
        {
            var server = RoundTests.StartGame();
            var planet = Object.FindObjectOfType<CurvedMover>().GetComponent<RectTransform>();
            var start = planet.anchoredPosition;
            // velocityOverLifetime is a module struct that reads the live particle system, so the
            // same variable shows the new multiplier after the frames.
            var stars = Object.FindObjectOfType<BackgroundStars>().GetComponent<ParticleSystem>().velocityOverLifetime;
            var calm = stars.xMultiplier;
            server.Push(new MwGameState { Status = PEventGameState.Play, KfValue = 100, UniqueId = 7, CurrentTime = 1000, StartTime = 1000 });
            // Eight seconds of 0.1 s frames, about 80 frames, give the planet, the particles and
            // the spawners time to react to the Play state.
            Step(8);
            Assert.NotEqual(start, planet.anchoredPosition);
            Assert.True(stars.xMultiplier < calm);
            var spawners = Object.FindObjectsOfType<FlyObjectsSpawner>();
            Assert.All(spawners, s => Assert.NotEmpty(s.GetComponentsInChildren<FlyObject>()));

            server.Push(new MwGameState { Status = PEventGameState.Bet, UniqueId = 8, CurrentTime = 1000, EndTime = 6000 });
            Step(1);
            Assert.Equal(start, planet.anchoredPosition);
            Assert.All(spawners, s => Assert.Empty(s.GetComponentsInChildren<FlyObject>()));
        }

        private static void Step(float seconds)
        {
            // Game time advances only in fixed 0.1 s frames, about ten per requested second.
            for (var t = 0f; t < seconds; t += 0.1f)
            {
                EngineHost.Step(0.1f);
            }
        }
    }
}
