using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel
{
  #region Enums
  /// <summary>
  /// Response state
  /// </summary>
  public enum PEventStatus {
    /// <summary>
    /// Unknown is zero, the proto3 default, so a missing status is neither OK nor an error.
    /// </summary>
    [pbr::OriginalName("P_QUEUE_CASH_DESK_STATUS_UNKNOWN")] PQueueCashDeskStatusUnknown = 0,
    /// <summary>
    /// success
    /// </summary>
    [pbr::OriginalName("P_QUEUE_CASH_DESK_STATUS_OK")] PQueueCashDeskStatusOk = 1,
    /// <summary>
    /// client errors
    /// </summary>
    [pbr::OriginalName("P_QUEUE_CASH_DESK_STATUS_REJECTED")] PQueueCashDeskStatusRejected = 400,
    /// <summary>
    /// waiting response timeout
    /// </summary>
    [pbr::OriginalName("P_QUEUE_CASH_DESK_STATUS_TIMEOUT")] PQueueCashDeskStatusTimeout = 408,
    /// <summary>
    /// server errors
    /// </summary>
    [pbr::OriginalName("P_QUEUE_CASH_DESK_STATUS_ERROR")] PQueueCashDeskStatusError = 500,
  }
  #endregion
}
