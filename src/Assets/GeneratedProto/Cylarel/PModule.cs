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
  /// Уникальный ID игры.
  /// </summary>
  public enum PModule {
    /// <summary>
    /// Игры - Неизвестно или относится сразу ко всем играм.
    /// </summary>
    [pbr::OriginalName("P_GAMES_UNKNOWN_OR_ALL")] PGamesUnknownOrAll = 0,
    /// <summary>
    /// Игры - Пилот
    /// </summary>
    [pbr::OriginalName("P_GAMES_PILOT")] PGamesPilot = 1,
    /// <summary>
    /// Игры - Фортуна
    /// </summary>
    [pbr::OriginalName("P_GAMES_FORTUNA")] PGamesFortuna = 2,
    /// <summary>
    /// Игры - Тестовая
    /// </summary>
    [pbr::OriginalName("P_GAMES_DUMMY")] PGamesDummy = 3,
    /// <summary>
    /// Игры - Hilo
    /// </summary>
    [pbr::OriginalName("P_GAMES_HILO")] PGamesHilo = 4,
    /// <summary>
    /// Игры - Fruit Slot
    /// </summary>
    [pbr::OriginalName("P_GAMES_FRUIT_SLOT")] PGamesFruitSlot = 5,
    /// <summary>
    /// Игры - Double
    /// </summary>
    [pbr::OriginalName("P_GAMES_DOUBLE")] PGamesDouble = 6,
    /// <summary>
    /// Игры - Mini-games
    /// </summary>
    [pbr::OriginalName("P_GAMES_MINIGAMES")] PGamesMinigames = 7,
    /// <summary>
    /// Игры - Plinko
    /// </summary>
    [pbr::OriginalName("P_GAMES_PLINKO")] PGamesPlinko = 8,
    /// <summary>
    /// Игры - Split Pilot
    /// </summary>
    [pbr::OriginalName("P_GAMES_SPLIT_PILOT")] PGamesSplitPilot = 9,
    /// <summary>
    /// Игры - Black Jack
    /// </summary>
    [pbr::OriginalName("P_GAMES_BLACKJACK")] PGamesBlackjack = 12,
    /// <summary>
    /// Игры - Piggy
    /// </summary>
    [pbr::OriginalName("P_GAMES_PIGGY")] PGamesPiggy = 14,
    /// <summary>
    /// Игры - Football
    /// </summary>
    [pbr::OriginalName("P_GAMES_FOOTBALL")] PGamesFootball = 17,
  }

  #endregion

  #endregion

}

#endregion Designer generated code
