/*
 * Protobuf enum of split pilot skins: the default skin at 0 and a submarine skin at 1.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace SolreTec.Internal.Proto.Cylarel
{
#region Enums
	/// <summary>
	/// Holder for skin
	/// </summary>
	public enum PSplitPilotSkin {
		[pbr::OriginalName("P_SPLIT_PILOT_SKIN_DEFAULT")] Default = 0,
		[pbr::OriginalName("P_SPLIT_PILOT_SKIN_SUBMARINE")] Submarine = 1,
	}
#endregion
}
