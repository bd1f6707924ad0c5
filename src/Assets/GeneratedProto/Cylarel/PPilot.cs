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
  /// Тип скина.
  /// </summary>
  public enum PPilotSkin {
    /// <summary>
    /// Скин по-умолчанию.
    /// </summary>
    [pbr::OriginalName("P_PILOT_SKIN_DEFAULT")] Default = 0,
    /// <summary>
    /// Zero is Default, so a message that omits the skin field gets the default skin. New skins
    /// take the next unused number.
    /// </summary>
    [pbr::OriginalName("P_PILOT_SKIN_SUBMARINE")] Submarine = 1,
  }

  /// <summary>
  /// Перечисление элементов скина.
  /// </summary>
  public enum PPilotSkinElement {
    /// <summary>
    /// Body is 0, so an unset element field reads as Body rather than as no element. Code that must
    /// tell the two apart cannot rely on this field alone.
    /// </summary>
    [pbr::OriginalName("P_PILOT_SKIN_ELEMENT_BODY")] Body = 0,
    [pbr::OriginalName("P_PILOT_SKIN_ELEMENT_NOSE")] Nose = 1,
    [pbr::OriginalName("P_PILOT_SKIN_ELEMENT_DECAL")] Decal = 2,
    [pbr::OriginalName("P_PILOT_SKIN_ELEMENT_FLAG")] Flag = 3,
    [pbr::OriginalName("P_PILOT_SKIN_ELEMENT_LOGO")] Logo = 4,
    [pbr::OriginalName("P_PILOT_SKIN_ELEMENT_WINDOW")] Window = 5,
    [pbr::OriginalName("P_PILOT_SKIN_ELEMENT_LEFT_WING")] LeftWing = 6,
    /// <summary>
    /// Numbers 0 to 7 are sent on the wire. Changing or reusing them breaks decoding of skins
    /// already sent or stored.
    /// </summary>
    [pbr::OriginalName("P_PILOT_SKIN_ELEMENT_RIGHT_WING")] RightWing = 7,
  }

  /// <summary>
  /// перечисление статусов
  /// </summary>
  public enum PPilotStatus {
    /// <summary>
    /// неопределенный статус
    /// </summary>
    [pbr::OriginalName("P_PILOT_STATUS_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// статус операции = ОК
    /// </summary>
    [pbr::OriginalName("P_PILOT_STATUS_OK")] Ok = 1,
    /// <summary>
    /// статус операции = ОШИБКА
    /// </summary>
    [pbr::OriginalName("P_PILOT_STATUS_ERROR")] Error = 2,
    /// <summary>
    /// ошибка - недостаточно средств на счете
    /// </summary>
    [pbr::OriginalName("P_PILOT_STATUS_INSUFFICIENT_BALANCE")] InsufficientBalance = 3,
    /// <summary>
    /// ошибка - больше одной ставки в игре
    /// </summary>
    [pbr::OriginalName("P_PILOT_STATUS_MORE_ONE_BET")] MoreOneBet = 4,
    /// <summary>
    /// ошибка - текущее состояние игры не позволяет выполнить действие
    /// </summary>
    [pbr::OriginalName("P_PILOT_STATUS_WRONG_STATE")] WrongState = 5,
    /// <summary>
    /// ошибка - текущее состояние ставки не позволяет выполнить действие
    /// </summary>
    [pbr::OriginalName("P_PILOT_STATUS_WRONG_BET_STATE")] WrongBetState = 6,
    /// <summary>
    /// ошибка - невозможно сделать ставку, т.к. нет соединения с генератором игры.
    /// </summary>
    [pbr::OriginalName("P_PILOT_STATUS_STATE_NOT_READY")] StateNotReady = 7,
    /// <summary>
    /// ошибка аутентификации пользователя.
    /// </summary>
    [pbr::OriginalName("P_PILOT_STATUS_AUTH_ERROR")] AuthError = 50,
    /// <summary>
    /// Сообщение тип EVENT
    /// </summary>
    [pbr::OriginalName("P_PILOT_STATUS_EVENT")] Event = 199,
  }

  #endregion

  #endregion

}

#endregion Designer generated code
