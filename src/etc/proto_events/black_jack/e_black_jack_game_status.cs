/*
 * Protobuf enum of blackjack response results: unspecified 0, OK 1 and error 2.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel
{
	public enum PBlackJackStatus
	{
		[pbr::OriginalName("P_BLACKJACK_STATUS_UNSPECIFIED")] Unspecified = 0,
		[pbr::OriginalName("P_BLACKJACK_STATUS_OK")] Ok = 1,
		[pbr::OriginalName("P_BLACKJACK_STATUS_ERROR")] Error = 2,
	}
}
