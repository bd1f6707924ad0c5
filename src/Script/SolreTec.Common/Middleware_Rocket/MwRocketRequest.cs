/*
 * Holds the rocket-game request together with the bet shapes shared by requests and responses.
 * ToRequest reads PlaceBet, CancelBet, TakeBet and GamePing, turning each into a pilot message
 * only when it is not null, and copies the Request flags and the neighbour count. MwGameSkin is
 * filled from a pilot custom skin.
 */
using Google.Protobuf;
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common.Internal.Middleware
{
  public class MwBet
  {
    public int Place;
    public long Bet;
    public long BetId;
    public long Win;
    public long Kf;
    public long StateId;
    public bool IsLucky;
    public MwBetStatus Status;

    public override string ToString()
      => $"Place: {Place}, Bet: {Bet}, BetId: {BetId}, Win: {Win}, Kf: {Kf}, StateId: {StateId}, IsLucky: {IsLucky}, Status: {Status}";
  }

  public class MwCancelBet
  {
    public int Place;
    public long BetId;
  }

  public class MwTakeBet
  {
    public int Place;
    public long Tick;
    public long BetId;
    public long Value;
    /// <summary>
    /// Sent to the server as the pilot take's Kf.
    /// </summary>
    public long ClientKf;
    public long StateKf;
  }

  public class MwGameSkin
  {
    public int BackgroundSkin;
    public int MainSkin;
    public int[] SkinElements;
  }

  public class MwRocketRequest
  {
    public ByteString Trx;
    public ByteString Token;
    public MwBet PlaceBet;
    public MwCancelBet CancelBet;
    public MwTakeBet TakeBet;
    public PPing GamePing;
    public bool RequestState;
    public bool RequestGameInfo;
    public bool RequestJackpotsInfo;
    public bool RequestPlayersInfo;
    public bool RequestCurrentBets;
    public bool RequestHistoryInfo;
    public int RequestNeighborsCount;
    public bool SkipBalanceValueFormat;
  }
}
