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
  public enum PFrogGameStatus {
    /// <summary>
    /// неопределенный статус
    /// </summary>
    [pbr::OriginalName("P_FROG_STATUS_UNSPECIFIED")] PFrogStatusUnspecified = 0,
    /// <summary>
    /// статус операции = ОК
    /// </summary>
    [pbr::OriginalName("P_FROG_STATUS_OK")] PFrogStatusOk = 1,
    /// <summary>
    /// статус операции = ОШИБКА
    /// </summary>
    [pbr::OriginalName("P_FROG_STATUS_ERROR")] PFrogStatusError = 2,
    /// <summary>
    /// ошибка - недостаточно средств на счете
    /// </summary>
    [pbr::OriginalName("P_FROG_STATUS_INSUFFICIENT_BALANCE")] PFrogStatusInsufficientBalance = 3,
    /// <summary>
    /// ошибка - больше одной ставки в игре
    /// </summary>
    [pbr::OriginalName("P_FROG_STATUS_MORE_ONE_BET")] PFrogStatusMoreOneBet = 4,
    /// <summary>
    /// ошибка - текущее состояние игры не позволяет выполнить действие
    /// </summary>
    [pbr::OriginalName("P_FROG_STATUS_WRONG_STATE")] PFrogStatusWrongState = 5,
    /// <summary>
    /// ошибка - текущее состояние ставки не позволяет выполнить действие
    /// </summary>
    [pbr::OriginalName("P_FROG_STATUS_WRONG_BET_STATE")] PFrogStatusWrongBetState = 6,
    /// <summary>
    /// ошибка аутентификации пользователя.
    /// </summary>
    [pbr::OriginalName("P_FROG_STATUS_AUTH_ERROR")] PFrogStatusAuthError = 50,
    /// <summary>
    /// Сообщение тип EVENT
    /// </summary>
    [pbr::OriginalName("P_FROG_STATUS_EVENT")] PFrogStatusEvent = 199,
  }

  /// <summary>
  /// перечисление состояний раунда
  /// </summary>
  public enum PFrogStateStatus {
    /// <summary>
    /// This is the round state, separate from the operation status above. Zero is also what an
    /// unset field decodes to.
    /// </summary>
    [pbr::OriginalName("P_FROG_STATE_STATUS_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// Values are serialized by number, so changing them breaks messages from the other side. JSON
    /// uses the OriginalName strings.
    /// </summary>
    [pbr::OriginalName("P_FROG_STATE_STATUS_IN_PLAY")] InPlay = 1,
    [pbr::OriginalName("P_FROG_STATE_STATUS_LOSE")] Lose = 2,
    [pbr::OriginalName("P_FROG_STATE_STATUS_WIN")] Win = 3,
  }

  #endregion

  #endregion

}

#endregion Designer generated code
