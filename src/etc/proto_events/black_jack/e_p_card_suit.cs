/*
 * Protobuf enum of card suits numbered 1 to 4 from clubs to hearts, with None as 0.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel
{
	public enum PCardSuit  {
		[pbr::OriginalName("P_CARD_SUIT_NONE")] None = 0,
		[pbr::OriginalName("P_CARD_SUIT_CLUBS")] Clubs = 1,
		[pbr::OriginalName("P_CARD_SUIT_SPADES")] Spades = 2,
		[pbr::OriginalName("P_CARD_SUIT_DIAMONDS")] Diamonds = 3,
		[pbr::OriginalName("P_CARD_SUIT_HEARTS")] Hearts = 4
	}
}
