/*
 * Protobuf enum of blackjack bet statuses with their .proto names. The numbers do not follow play
 * order: win is 2, cancel 3, lose 4, ready 5, draw 6 and bet ready 7.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel
{
	public enum PBlackjackBetStatus
	{
		[pbr::OriginalName("P_BLACKJACK_BET_STATUS_UNDEFINED")] Undefined = 0,
		[pbr::OriginalName("P_BLACKJACK_BET_STATUS_PLAY")] Play = 1,
		[pbr::OriginalName("P_BLACKJACK_BET_STATUS_WIN")] Win = 2,
		[pbr::OriginalName("P_BLACKJACK_BET_STATUS_CANCEL")] Cancel = 3,
		[pbr::OriginalName("P_BLACKJACK_BET_STATUS_LOSE")] Lose = 4,
		[pbr::OriginalName("P_BLACKJACK_BET_STATUS_READY")] Ready = 5,
		[pbr::OriginalName("P_BLACKJACK_BET_STATUS_DRAW")] Draw = 6,
		[pbr::OriginalName("P_BLACKJACK_BET_STATUS_BET_READY")] BetReady = 7
	}
}
