/*
 * Protobuf enum of balloon response statuses with their .proto names. Zero is unspecified and 1 is
 * OK. Values 2 to 6 are errors for general failure, insufficient balance, more than one bet, wrong
 * state and wrong bet state. 50 is an auth error and 199 marks an event.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel
{
#region Enums
	/// <summary>
	/// Response statuses
	/// </summary>
	public enum PBalloonGameStatus {
		[pbr::OriginalName("P_BALLOON_STATUS_UNSPECIFIED")] PBalloonStatusUnspecified = 0,
		[pbr::OriginalName("P_BALLOON_STATUS_OK")] PBalloonStatusOk = 1,
		[pbr::OriginalName("P_BALLOON_STATUS_ERROR")] PBalloonStatusError = 2,
		[pbr::OriginalName("P_BALLOON_STATUS_INSUFFICIENT_BALANCE")] PBalloonStatusInsufficientBalance = 3,
		[pbr::OriginalName("P_BALLOON_STATUS_MORE_ONE_BET")] PBalloonStatusMoreOneBet = 4,
		[pbr::OriginalName("P_BALLOON_STATUS_WRONG_STATE")] PBalloonStatusWrongState = 5,
		[pbr::OriginalName("P_BALLOON_STATUS_WRONG_BET_STATE")] PBalloonStatusWrongBetState = 6,
		[pbr::OriginalName("P_BALLOON_STATUS_AUTH_ERROR")] PBalloonStatusAuthError = 50,
		[pbr::OriginalName("P_BALLOON_STATUS_EVENT")] PBalloonStatusEvent = 199,
	}
#endregion
}
