/*
 * Protobuf enum of blackjack game phases, tagged with .proto names: undefined at 0, then bet,
 * deal, play and win as 1 to 4.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel
{
	public enum PBlackJackGameStatus
	{
		[pbr::OriginalName("P_BLACKJACK_STATUS_UNDEFINED")] PBlackjackStatusUndefined = 0,
		[pbr::OriginalName("P_BLACKJACK_STATUS_BET")] PBlackjackStatusBet = 1,
		[pbr::OriginalName("P_BLACKJACK_STATUS_DEAL")] PBlackjackStatusDeal = 2,
		[pbr::OriginalName("P_BLACKJACK_STATUS_PLAY")] PBlackjackStatusPlay = 3,
		[pbr::OriginalName("P_BLACKJACK_STATUS_WIN")] PBlackjackStatusWin = 4,
	}
}
