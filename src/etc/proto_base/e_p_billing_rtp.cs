using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel
{
	#region Enums
	/// <summary>
	/// Possible RTPs on Billing
	/// </summary>
	public enum PBillingRTP  {
		/// <summary>
		/// 90%
		/// </summary>
		[pbr::OriginalName("P_BILLING_RTP_DEFAULT")] Default = 0,
		/// <summary>
		/// 85%
		/// </summary>
		[pbr::OriginalName("P_BILLING_RTP_LOW")] Low = 1,
		/// <summary>
		/// 95%
		/// </summary>
		[pbr::OriginalName("P_BILLING_RTP_HEIGHT")] Height = 2,
		/// <summary>
		/// 80%
		/// </summary>
		[pbr::OriginalName("P_BILLING_RTP_EXTRA_LOW")] ExtraLow = 3,
		/// <summary>
		/// 75%
		/// </summary>
		[pbr::OriginalName("P_BILLING_RTP_ULTRA_LOW")] UltraLow = 4,
	}
	#endregion
}
