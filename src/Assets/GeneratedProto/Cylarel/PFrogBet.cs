/*
 * Declares the lifecycle codes for a frog bet as a protobuf enum. The numeric values are what
 * travels in binary messages.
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
  /// перечисление статусов ставки
  /// </summary>
  public enum PFrogBetStatus {
    /// <summary>
    /// Unspecified is the proto3 default, so it is what a missing status field decodes to.
    /// </summary>
    [pbr::OriginalName("P_FROG_BET_STATUS_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("P_FROG_BET_STATUS_ACCEPT")] Accept = 1,
    [pbr::OriginalName("P_FROG_BET_STATUS_CANCEL")] Cancel = 2,
    [pbr::OriginalName("P_FROG_BET_STATUS_WIN")] Win = 3,
    [pbr::OriginalName("P_FROG_BET_STATUS_LOSE")] Lose = 4,
    [pbr::OriginalName("P_FROG_BET_STATUS_BILLING")] Billing = 5,
    [pbr::OriginalName("P_FROG_BET_STATUS_REJECT")] Reject = 6,
    /// <summary>
    /// Error sits at 500, well apart from the others, so range checks such as "value &lt;= Reject"
    /// leave it out.
    /// </summary>
    [pbr::OriginalName("P_FROG_BET_STATUS_ERROR")] Error = 500,
  }

  #endregion

  #endregion

}

#endregion Designer generated code
