/*
 * Protobuf enum of billing behavior: the common mode as value 0, or a two-balance mode as value 1.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel
{
	#region Enums
	/// <summary>
	/// Billing behavior
	/// </summary>
	public enum PBillingBehavior {
		[pbr::OriginalName("P_BEHAVIOR_COMMON")] PBehaviorCommon = 0,
		[pbr::OriginalName("P_BEHAVIOR_TWO_BALANCE")] PBehaviorTwoBalance = 1,
	}
	#endregion
}
