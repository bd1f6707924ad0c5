/*
 * Protobuf enum of card ranks whose numbers equal the rank. Two is 2 through Ten as 10, then Jack
 * 11, Queen 12, King 13 and Ace 14, with Joker 15 and None 0. Value 1 is unused, so comparing
 * numbers puts Ace above King.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel
{
	public enum PCardValue  {
		[pbr::OriginalName("P_CARD_VALUE_NONE")] None = 0,
		[pbr::OriginalName("P_CARD_VALUE_TWO")] Two = 2,
		[pbr::OriginalName("P_CARD_VALUE_THREE")] Three = 3,
		[pbr::OriginalName("P_CARD_VALUE_FOUR")] Four = 4,
		[pbr::OriginalName("P_CARD_VALUE_FIVE")] Five = 5,
		[pbr::OriginalName("P_CARD_VALUE_SIX")] Six = 6,
		[pbr::OriginalName("P_CARD_VALUE_SEVEN")] Seven = 7,
		[pbr::OriginalName("P_CARD_VALUE_EIGHT")] Eight = 8,
		[pbr::OriginalName("P_CARD_VALUE_NINE")] Nine = 9,
		[pbr::OriginalName("P_CARD_VALUE_TEN")] Ten = 10,
		[pbr::OriginalName("P_CARD_VALUE_JACK")] Jack = 11,
		[pbr::OriginalName("P_CARD_VALUE_QUEEN")] Queen = 12,
		[pbr::OriginalName("P_CARD_VALUE_KING")] King = 13,
		[pbr::OriginalName("P_CARD_VALUE_ACE")] Ace = 14,
		[pbr::OriginalName("P_CARD_VALUE_JOKER")] Joker = 15
	}
}
