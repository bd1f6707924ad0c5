/*
 * Holds the converted pilot part of a server answer. The converter always sets GameModule to the
 * pilot module, copies History from the pilot history list, and builds RoundBets from the pilot
 * bots list, one entry each.
 */
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common.Internal.Middleware
{
  public class MwRoundBet
  {
    public int Place;
    public ulong DeviceId;
    public long Bet;
    public long Win;
    public long Kf;
    public long Round;
    public long CreatedTime;
    public long WinTime;

    public bool IsPlayer;
    public PClient ClientId;
  }

  public class MwRocketResponse
  {

    public PModule GameModule;
    public MwResponseGameStatus GameStatus;
    public string GameStatusDescription;

    public MwGameInfo GameInfo;
    public MwGameState GameState;
    public MwBet[] CurrentBets;

    public long[] History;
    public MwRoundBet[] RoundBets;

    public MwBet Bet;
    public MwCancelBet CanceledBet;
    public MwTakeBet TakenBet;

    public PEventJackpots Jackpots;
    public PPing Ping;
  }
}
