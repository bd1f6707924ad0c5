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
  public enum PFruitSlotsStatus {
    /// <summary>
    /// неопределенный статус
    /// </summary>
    [pbr::OriginalName("P_FRUIT_SLOT_STATUS_UNSPECIFIED")] PFruitSlotStatusUnspecified = 0,
    /// <summary>
    /// статус операции = ОК
    /// </summary>
    [pbr::OriginalName("P_FRUIT_SLOT_STATUS_OK")] PFruitSlotStatusOk = 1,
    /// <summary>
    /// статус операции = ОШИБКА
    /// </summary>
    [pbr::OriginalName("P_FRUIT_SLOT_STATUS_ERROR")] PFruitSlotStatusError = 2,
    /// <summary>
    /// ошибка - недостаточно средств на счете
    /// </summary>
    [pbr::OriginalName("P_FRUIT_SLOT_STATUS_INSUFFICIENT_BALANCE")] PFruitSlotStatusInsufficientBalance = 3,
    /// <summary>
    /// ошибка - больше одной ставки в игре
    /// </summary>
    [pbr::OriginalName("P_FRUIT_SLOT_STATUS_MORE_ONE_BET")] PFruitSlotStatusMoreOneBet = 4,
    /// <summary>
    /// ошибка - текущее состояние игры не позволяет выполнить действие
    /// </summary>
    [pbr::OriginalName("P_FRUIT_SLOT_STATUS_WRONG_STATE")] PFruitSlotStatusWrongState = 5,
    /// <summary>
    /// ошибка - текущее состояние ставки не позволяет выполнить действие
    /// </summary>
    [pbr::OriginalName("P_FRUIT_SLOT_STATUS_WRONG_BET_STATE")] PFruitSlotStatusWrongBetState = 6,
    /// <summary>
    /// ошибка - поиск ставки по ее ID
    /// </summary>
    [pbr::OriginalName("P_FRUIT_SLOT_STATUS_NOT_FOUND_BET")] PFruitSlotStatusNotFoundBet = 7
  }

  /// <summary>
  /// перечисление статусов
  /// </summary>
  public enum PInstantFruitSlotsStatus {
    /// <summary>
    /// неопределенный статус
    /// </summary>
    [pbr::OriginalName("P_INSTANT_FRUIT_SLOT_STATUS_UNSPECIFIED")] PInstantFruitSlotStatusUnspecified = 0,
    /// <summary>
    /// статус операции = ОК
    /// </summary>
    [pbr::OriginalName("P_INSTANT_FRUIT_SLOT_STATUS_OK")] PInstantFruitSlotStatusOk = 1,
    /// <summary>
    /// статус операции = ОШИБКА
    /// </summary>
    [pbr::OriginalName("P_INSTANT_FRUIT_SLOT_STATUS_ERROR")] PInstantFruitSlotStatusError = 2,
    /// <summary>
    /// ошибка - недостаточно средств на счете
    /// </summary>
    [pbr::OriginalName("P_INSTANT_FRUIT_SLOT_STATUS_INSUFFICIENT_BALANCE")] PInstantFruitSlotStatusInsufficientBalance = 3,
    /// <summary>
    /// ошибка - больше одной ставки в игре
    /// </summary>
    [pbr::OriginalName("P_INSTANT_FRUIT_SLOT_STATUS_MORE_ONE_BET")] PInstantFruitSlotStatusMoreOneBet = 4,
    /// <summary>
    /// ошибка - текущее состояние игры не позволяет выполнить действие
    /// </summary>
    [pbr::OriginalName("P_INSTANT_FRUIT_SLOT_STATUS_WRONG_STATE")] PInstantFruitSlotStatusWrongState = 5,
    /// <summary>
    /// ошибка - текущее состояние ставки не позволяет выполнить действие
    /// </summary>
    [pbr::OriginalName("P_INSTANT_FRUIT_SLOT_STATUS_WRONG_BET_STATE")] PInstantFruitSlotStatusWrongBetState = 6,
    /// <summary>
    /// ошибка - поиск ставки по ее ID
    /// </summary>
    [pbr::OriginalName("P_INSTANT_FRUIT_SLOT_STATUS_NOT_FOUND_BET")] PInstantFruitSlotStatusNotFoundBet = 7
  }

  #endregion

  #endregion

}

#endregion Designer generated code
