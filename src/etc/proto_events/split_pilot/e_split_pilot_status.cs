/*
 * Protobuf enum of split pilot response statuses with .proto names. Unspecified is 0 and OK is 1.
 * Values 2 to 6 are errors for general failure, insufficient balance, more than one bet, wrong
 * state and wrong bet state. 50 is an auth error and 199 an event.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace SolreTec.Internal.Proto.Cylarel
{
#region Enums
	/// <summary>
	/// Response statuses
	/// </summary>
	public enum PSplitPilotStatus {
		[pbr::OriginalName("P_SPLIT_PILOT_STATUS_UNSPECIFIED")] Unspecified = 0,
		[pbr::OriginalName("P_SPLIT_PILOT_STATUS_OK")] Ok = 1,
		[pbr::OriginalName("P_SPLIT_PILOT_STATUS_ERROR")] Error = 2,
		[pbr::OriginalName("P_SPLIT_PILOT_STATUS_INSUFFICIENT_BALANCE")] InsufficientBalance = 3,
		[pbr::OriginalName("P_SPLIT_PILOT_STATUS_MORE_ONE_BET")] MoreOneBet = 4,
		[pbr::OriginalName("P_SPLIT_PILOT_STATUS_WRONG_STATE")] WrongState = 5,
		[pbr::OriginalName("P_SPLIT_PILOT_STATUS_WRONG_BET_STATE")] WrongBetState = 6,
		[pbr::OriginalName("P_SPLIT_PILOT_STATUS_AUTH_ERROR")] AuthError = 50,
		[pbr::OriginalName("P_SPLIT_PILOT_STATUS_EVENT")] Event = 199,
	}
#endregion
}
