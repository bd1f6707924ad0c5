/*
 * Protobuf enum of football bet statuses. Each member's OriginalName attribute keeps its .proto
 * name for Google.Protobuf reflection. Error is 500, set apart from the small values 0 to 6.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel
{
	#region Enums
	public enum PFootballBetStatus
	{
		[pbr::OriginalName("P_FOOTBALL_BET_STATUS_UNSPECIFIED")] Unspecified = 0,
		[pbr::OriginalName("P_FOOTBALL_BET_STATUS_ACCEPT")] Accept = 1,
		[pbr::OriginalName("P_FOOTBALL_BET_STATUS_CANCEL")] Cancel = 2,
		[pbr::OriginalName("P_FOOTBALL_BET_STATUS_WIN")] Win = 3,
		[pbr::OriginalName("P_FOOTBALL_BET_STATUS_LOSE")] Lose = 4,
		[pbr::OriginalName("P_FOOTBALL_BET_STATUS_BILLING")] Billing = 5,
		[pbr::OriginalName("P_FOOTBALL_BET_STATUS_REJECT")] Reject = 6,
		[pbr::OriginalName("P_FOOTBALL_BET_STATUS_ERROR")] Error = 500,
	}
	#endregion
}
