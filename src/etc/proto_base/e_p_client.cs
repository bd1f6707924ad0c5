/*
 * Protobuf enum of client kinds, each tagged with its .proto name. The numbers are sparse (0, 1,
 * 5, 7, 9, 15, 16, 17). These values go on the wire, so keep them as they are and do not renumber
 * them in order.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel
{
		#region Enums
		public enum PClient 
		{
			[pbr::OriginalName("P_CLIENT_UNKNOWN")] Unknown = 0,			
			[pbr::OriginalName("P_CLIENT_PILOT")] Pilot = 1,
			[pbr::OriginalName("P_CLIENT_FRUIT_SLOTS")] FruitSlots = 5,
			[pbr::OriginalName("P_CLIENT_MINI_GAMES")] MiniGames = 7,
			[pbr::OriginalName("P_CLIENT_MOBILE")] Mobile = 9,
			[pbr::OriginalName("P_CLIENT_BLACKJACK")] Blackjack = 15,
			[pbr::OriginalName("P_CLIENT_PIGGY")] Piggy = 16,
			[pbr::OriginalName("P_CLIENT_FOOTBALL")] Football = 17
		}
		#endregion
}
