using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel {
	#region Enums
	/// <summary>
	/// Jackpot types
	/// </summary>
	public enum PEventJackpotType {
		/// <summary>
		/// Local one
		/// </summary>
		[pbr::OriginalName("P_EVENT_JACKPOT_TYPE_DEFAULT")] Default = 0,
		/// <summary>
		/// Global for club events
		/// </summary>
		[pbr::OriginalName("P_EVENT_JACKPOT_TYPE_GLOBAL")] Global = 1,
		/// <summary>
		/// Remote for jp terminals
		/// </summary>
		[pbr::OriginalName("P_EVENT_JACKPOT_TYPE_REMOTE")] Remote = 2
	}
	#endregion
}
