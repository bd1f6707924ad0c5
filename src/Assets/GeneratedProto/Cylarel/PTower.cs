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
  public enum PTowerBetStatus {
    /// <summary>
    /// The numbers are the same as the Pilot, Plinko and Frog bet statuses. It is still a separate
    /// type, so convert by name rather than by casting.
    /// </summary>
    [pbr::OriginalName("P_TOWER_BET_STATUS_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("P_TOWER_BET_STATUS_ACCEPT")] Accept = 1,
    [pbr::OriginalName("P_TOWER_BET_STATUS_CANCEL")] Cancel = 2,
    [pbr::OriginalName("P_TOWER_BET_STATUS_WIN")] Win = 3,
    [pbr::OriginalName("P_TOWER_BET_STATUS_LOSE")] Lose = 4,
    [pbr::OriginalName("P_TOWER_BET_STATUS_BILLING")] Billing = 5,
    [pbr::OriginalName("P_TOWER_BET_STATUS_REJECT")] Reject = 6,
    /// <summary>
    /// 500 keeps Error apart from the regular states 0 to 6.
    /// </summary>
    [pbr::OriginalName("P_TOWER_BET_STATUS_ERROR")] Error = 500,
  }

  /// <summary>
  /// перечисление статусов
  /// </summary>
  public enum PTowerGameStatus {
    /// <summary>
    /// неопределенный статус
    /// </summary>
    [pbr::OriginalName("P_TOWER_STATUS_UNSPECIFIED")] PTowerStatusUnspecified = 0,
    /// <summary>
    /// статус операции = ОК
    /// </summary>
    [pbr::OriginalName("P_TOWER_STATUS_OK")] PTowerStatusOk = 1,
    /// <summary>
    /// статус операции = ОШИБКА
    /// </summary>
    [pbr::OriginalName("P_TOWER_STATUS_ERROR")] PTowerStatusError = 2,
    /// <summary>
    /// ошибка - недостаточно средств на счете
    /// </summary>
    [pbr::OriginalName("P_TOWER_STATUS_INSUFFICIENT_BALANCE")] PTowerStatusInsufficientBalance = 3,
    /// <summary>
    /// ошибка - больше одной ставки в игре
    /// </summary>
    [pbr::OriginalName("P_TOWER_STATUS_MORE_ONE_BET")] PTowerStatusMoreOneBet = 4,
    /// <summary>
    /// ошибка - текущее состояние игры не позволяет выполнить действие
    /// </summary>
    [pbr::OriginalName("P_TOWER_STATUS_WRONG_STATE")] PTowerStatusWrongState = 5,
    /// <summary>
    /// ошибка - текущее состояние ставки не позволяет выполнить действие
    /// </summary>
    [pbr::OriginalName("P_TOWER_STATUS_WRONG_BET_STATE")] PTowerStatusWrongBetState = 6,
    /// <summary>
    /// ошибка аутентификации пользователя.
    /// </summary>
    [pbr::OriginalName("P_TOWER_STATUS_AUTH_ERROR")] PTowerStatusAuthError = 50,
    /// <summary>
    /// Сообщение тип EVENT
    /// </summary>
    [pbr::OriginalName("P_TOWER_STATUS_EVENT")] PTowerStatusEvent = 199,
  }

  /// <summary>
  /// перечисление состояний раунда
  /// </summary>
  public enum PTowerStateStatus {
    /// <summary>
    /// These proto names use the mixed-case P_Tower_ prefix. JSON text carries these exact strings,
    /// so changing them breaks parsing of existing JSON.
    /// </summary>
    [pbr::OriginalName("P_Tower_STATE_STATUS_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("P_Tower_STATE_STATUS_IN_PLAY")] InPlay = 1,
    [pbr::OriginalName("P_Tower_STATE_STATUS_LOSE")] Lose = 2,
    /// <summary>
    /// Tower has no Bonus state, while PPlinkoStateStatus uses 4 for Bonus. A Plinko value of 4
    /// cast to this type has no name.
    /// </summary>
    [pbr::OriginalName("P_Tower_STATE_STATUS_WIN")] Win = 3,
  }

  #endregion

  #endregion

}

#endregion Designer generated code
