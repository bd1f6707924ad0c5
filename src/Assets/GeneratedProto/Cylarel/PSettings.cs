/*
 * Declares three protobuf enums: the subscription request kinds, the results a request can get
 * back, and the overall status of subscriptions. In each enum, zero is the None default.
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
  /// Subscribe, Unsubscribe and UnsubscribeAll take 1 to 3. None at 0 is what an unset request type
  /// decodes to.
  /// </summary>
  public enum PRequestType {
    [pbr::OriginalName("P_REQUEST_TYPE_NONE")] None = 0,
    [pbr::OriginalName("P_REQUEST_TYPE_SUBSCRIBE")] Subscribe = 1,
    [pbr::OriginalName("P_REQUEST_TYPE_UNSUBSCRIBE")] Unsubscribe = 2,
    [pbr::OriginalName("P_REQUEST_TYPE_UNSUBSCRIBE_ALL")] UnsubscribeAll = 3,
  }

  /// <summary>
  /// Перечисление возможных ответов на запрос подписки (отписки)
  /// </summary>
  public enum PResult {
    /// <summary>
    /// None is the proto3 default, so a reply with no result field reads as None rather than
    /// Failed.
    /// </summary>
    [pbr::OriginalName("P_RESULT_NONE")] None = 0,
    [pbr::OriginalName("P_RESULT_SUCCESS")] Success = 1,
    [pbr::OriginalName("P_RESULT_FAILED")] Failed = 2,
    /// <summary>
    /// This is a separate outcome from Failed, so handlers that check only Success and Failed will
    /// not match it.
    /// </summary>
    [pbr::OriginalName("P_RESULT_DUPLICATE_CONNECTION")] DuplicateConnection = 3,
  }

  /// <summary>
  /// Перечисление возможных ответов на запрос paсчета статуса подписок
  /// </summary>
  public enum PStatus {
    [pbr::OriginalName("P_STATUS_NONE")] None = 0,
    /// <summary>
    /// Подписка существует, ошибок нет
    /// </summary>
    [pbr::OriginalName("P_STATUS_OK")] Ok = 1,
    /// <summary>
    /// This reads as the opposite of Ok. None at zero still means the field was never set.
    /// </summary>
    [pbr::OriginalName("P_STATUS_ANY_ERRORS")] AnyErrors = 2,
  }

  #endregion

  #endregion

}

#endregion Designer generated code
