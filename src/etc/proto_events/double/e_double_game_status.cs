/*
 * Protobuf enum of double-game response statuses: unspecified 0 and OK 1. Values 2 to 5 are errors
 * for general failure, insufficient balance, more than one bet and bet not found.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel
{
#region Enums
	/// <summary>
	/// Response statuses
	/// </summary>
	public enum PDoubleGameStatus {
		[pbr::OriginalName("P_DOUBLE_GAME_STATUS_UNSPECIFIED")] Unspecified = 0,
		[pbr::OriginalName("P_DOUBLE_GAME_STATUS_OK")] Ok = 1,
		[pbr::OriginalName("P_DOUBLE_GAME_STATUS_ERROR")] Error = 2,
		[pbr::OriginalName("P_DOUBLE_GAME_STATUS_INSUFFICIENT_BALANCE")] InsufficientBalance = 3,
		[pbr::OriginalName("P_DOUBLE_GAME_STATUS_MORE_ONE_BET")] MoreOneBet = 4,
		[pbr::OriginalName("P_DOUBLE_GAME_STATUS_NOT_FOUND_BET")] NotFoundBet = 5,
	}

#endregion
}
