/*
 * Protobuf enum of a machine's game state: unknown as 0, then bet, play, win, bonus and lose as 1
 * to 5, with deal at 6, after lose.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel
{
	#region Enums
	/// <summary>
	/// Machine game state
	/// </summary>
	public enum PEventGameState {
		[pbr::OriginalName("P_EVENT_GAME_STATE_UNKNOWN")] Unknown = 0,
		[pbr::OriginalName("P_EVENT_GAME_STATE_BET")] Bet = 1,
		[pbr::OriginalName("P_EVENT_GAME_STATE_PLAY")] Play = 2,
		[pbr::OriginalName("P_EVENT_GAME_STATE_WIN")] Win = 3,
		[pbr::OriginalName("P_EVENT_GAME_STATE_BONUS")] Bonus = 4,
		[pbr::OriginalName("P_EVENT_GAME_STATE_LOSE")] Lose = 5,
		[pbr::OriginalName("P_EVENT_GAME_STATE_DEAL")] Deal = 6
	}
	#endregion
}
