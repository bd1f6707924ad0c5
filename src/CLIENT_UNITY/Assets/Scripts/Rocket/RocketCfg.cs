
/*
 * Rocket timing constants; both counter-time lookups return 0.5 seconds whatever the input.
 */
namespace RocketGame
{
	public static class RocketCfg
	{
		public static float GetTimeCounterFromRate (float rate)
		{
			return 0.5f;
		}
		public static float GetTimeCounterFromValue (float rate)
		{
			return 0.5f;
		}
		public const float TimeManFly = 1.25f;
		public const float TimeManStay = 1.5f;
	}
}
