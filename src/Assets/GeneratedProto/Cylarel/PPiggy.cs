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
  public enum PPiggyBetStatus {
    /// <summary>
    /// Unlike the Pilot, Plinko, Tower and Frog bet statuses, this one has no Accept or Cancel, so
    /// Win is 1 and Lose is 2 here. Casting a number from one of those enums to this one would
    /// mislabel the result; map them by name.
    /// </summary>
    [pbr::OriginalName("P_PIGGY_BET_STATUS_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("P_PIGGY_BET_STATUS_WIN")] Win = 1,
    [pbr::OriginalName("P_PIGGY_BET_STATUS_LOSE")] Lose = 2,
    [pbr::OriginalName("P_PIGGY_BET_STATUS_BILLING")] Billing = 3,
    [pbr::OriginalName("P_PIGGY_BET_STATUS_REJECT")] Reject = 4,
    /// <summary>
    /// Error is kept at 500, well apart from the regular states, so new states can be added below
    /// it without renumbering.
    /// </summary>
    [pbr::OriginalName("P_PIGGY_BET_STATUS_ERROR")] Error = 500,
  }

  /// <summary>
  /// перечисление статусов
  /// </summary>
  public enum PPiggyStatus {
    /// <summary>
    /// неопределенный статус
    /// </summary>
    [pbr::OriginalName("P_PIGGY_STATUS_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// статус операции = ОК
    /// </summary>
    [pbr::OriginalName("P_PIGGY_STATUS_OK")] Ok = 1,
    /// <summary>
    /// статус операции = ОШИБКА
    /// </summary>
    [pbr::OriginalName("P_PIGGY_STATUS_ERROR")] Error = 2,
    /// <summary>
    /// ошибка - недостаточно средств на счете
    /// </summary>
    [pbr::OriginalName("P_PIGGY_STATUS_INSUFFICIENT_BALANCE")] InsufficientBalance = 3,
    /// <summary>
    /// ошибка - больше одной ставки в игре
    /// </summary>
    [pbr::OriginalName("P_PIGGY_STATUS_MORE_ONE_BET")] MoreOneBet = 4,
    /// <summary>
    /// ошибка - текущее состояние игры не позволяет выполнить действие
    /// </summary>
    [pbr::OriginalName("P_PIGGY_STATUS_WRONG_STATE")] WrongState = 5,
    /// <summary>
    /// ошибка - текущее состояние ставки не позволяет выполнить действие
    /// </summary>
    [pbr::OriginalName("P_PIGGY_STATUS_WRONG_BET_STATE")] WrongBetState = 6,
    /// <summary>
    /// ошибка аутентификации пользователя.
    /// </summary>
    [pbr::OriginalName("P_PIGGY_STATUS_AUTH_ERROR")] AuthError = 50,
    /// <summary>
    /// Сообщение тип EVENT
    /// </summary>
    [pbr::OriginalName("P_PIGGY_STATUS_EVENT")] Event = 199,
  }

  #endregion

  #endregion

}

#endregion Designer generated code
