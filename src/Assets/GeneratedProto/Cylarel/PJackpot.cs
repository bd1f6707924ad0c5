/*
 * Declares the jackpot colors as a protobuf enum. Each name maps to a fixed wire number from 0 to
 * 7.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Cylarel {

  #region Messages

  #region Enums
  /// <summary>
  /// Jackpot colors
  /// </summary>
  public enum PJackpotColor {
    /// <summary>
    /// Unknown is zero and therefore the proto3 default when no color was sent.
    /// </summary>
    [pbr::OriginalName("P_JACKPOT_COLOR_UNKNOWN")] Unknown = 0,
    [pbr::OriginalName("P_JACKPOT_COLOR_RED")] Red = 1,
    [pbr::OriginalName("P_JACKPOT_COLOR_GREEN")] Green = 2,
    [pbr::OriginalName("P_JACKPOT_COLOR_BLUE")] Blue = 3,
    [pbr::OriginalName("P_JACKPOT_COLOR_YELLOW")] Yellow = 4,
    [pbr::OriginalName("P_JACKPOT_COLOR_PURPLE")] Purple = 5,
    [pbr::OriginalName("P_JACKPOT_COLOR_ORANGE")] Orange = 6,
    /// <summary>
    /// Adding a color means giving it an unused number, because changing an existing number breaks
    /// messages that are already encoded.
    /// </summary>
    [pbr::OriginalName("P_JACKPOT_COLOR_PINK")] Pink = 7,
  }

  #endregion

  #endregion

}

#endregion Designer generated code
