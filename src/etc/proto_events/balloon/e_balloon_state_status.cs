/*
 * Protobuf enum of balloon state statuses: unspecified at 0, then in play, lose and win. The
 * .proto names keep their original mixed case.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel
{
#region Enums
	/// <summary>
	/// State statuses
	/// </summary>
	public enum PBalloonStateStatus {
		[pbr::OriginalName("P_Balloon_STATE_STATUS_UNSPECIFIED")] Unspecified = 0,
		[pbr::OriginalName("P_Balloon_STATE_STATUS_IN_PLAY")] InPlay = 1,
		[pbr::OriginalName("P_Balloon_STATE_STATUS_LOSE")] Lose = 2,
		[pbr::OriginalName("P_Balloon_STATE_STATUS_WIN")] Win = 3,
	}
#endregion
}
