/*
 * Declares the football result codes as a protobuf enum. The integer values go on the wire in
 * binary encoding. The OriginalName attributes keep the schema's names, which Google.Protobuf uses
 * when mapping to and from JSON.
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
  /// перечисление статусов
  /// </summary>
  public enum PFootballStatus {
    /// <summary>
    /// Zero is the proto3 default, so a status field that is unset or absent reads as Unspecified.
    /// </summary>
    [pbr::OriginalName("P_FOOTBALL_STATUS_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("P_FOOTBALL_STATUS_OK")] Ok = 1,
    [pbr::OriginalName("P_FOOTBALL_STATUS_ERROR")] Error = 2,
    [pbr::OriginalName("P_FOOTBALL_STATUS_INSUFFICIENT_BALANCE")] InsufficientBalance = 3,
    [pbr::OriginalName("P_FOOTBALL_STATUS_MORE_ONE_BET")] MoreOneBet = 4,
    [pbr::OriginalName("P_FOOTBALL_STATUS_WRONG_STATE")] WrongState = 5,
    [pbr::OriginalName("P_FOOTBALL_STATUS_WRONG_BET_STATE")] WrongBetState = 6,
    [pbr::OriginalName("P_FOOTBALL_STATUS_STATE_NOT_READY")] StateNotReady = 7,
    /// <summary>
    /// The values jump from 7 to 50 and then to 199, so code that switches on this enum cannot
    /// assume the range is contiguous and should handle unknown values.
    /// </summary>
    [pbr::OriginalName("P_FOOTBALL_STATUS_AUTH_ERROR")] AuthError = 50,
    [pbr::OriginalName("P_FOOTBALL_STATUS_EVENT")] Event = 199,
  }

  #endregion

  #endregion

}

#endregion Designer generated code
