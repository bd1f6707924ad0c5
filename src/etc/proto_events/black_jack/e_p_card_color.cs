/*
 * Protobuf enum of card colors, red or black, with None as the default 0.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel {

	#region Enums
	/// <summary>
	/// Cards color
	/// </summary>
	public enum PCardColor  {
		[pbr::OriginalName("P_CARD_COLOR_NONE")] None = 0,
		[pbr::OriginalName("P_CARD_COLOR_RED")] Red = 1,
		[pbr::OriginalName("P_CARD_COLOR_BLACK")] Black = 2
	}
	#endregion
}
