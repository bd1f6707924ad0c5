/*
 * Translates between the middleware's own request and response objects and the pilot game's
 * protobuf messages, on top of the base MiddlewareConverter. ToRequest lets the base build the
 * shared request and adds a pilot request only when MwRequest.RequestRocket is set. ToResponse
 * lets the base convert the shared answer and attaches an MwRocketResponse only when the answer
 * has a pilot section. The private helpers each map one message pair field by field, and most
 * return null for null input. Most numeric fields are cast between unsigned proto types and signed
 * middleware types, so in an unchecked context a negative value travels as a large unsigned
 * number.
 */
using System.Linq;
using static ZalmeNo.Internal.Proto.Cylarel.PPilotStatus;

namespace SolreTec.Common.Internal.Client
{
  public class MiddlewareConverterRocket : MiddlewareConverter
  {
    /// <summary>
    /// When RequestRocket is null, the result is exactly what the base conversion produced.
    /// </summary>
    public override ZalmeNo.Internal.Proto.Cylarel.PClientRequest ToRequest(SolreTec.Common.Internal.Middleware.MwRequest request)
    {
      var converted = base.ToRequest(request);
      if (request.RequestRocket != null)
      {
        converted.Pilot = new ZalmeNo.Internal.Proto.Cylarel.PPilotGameRequest();
        // Token and Trx are taken from the outer request, not from RequestRocket's own Trx and
        // Token fields.
        converted.Pilot.Token = request.Token;
        converted.Pilot.Trx = request.Trx;

        // A ping is added only when the caller set GamePing, and only its Time is copied.
        converted.Pilot.Ping = request.RequestRocket.GamePing == null ? null
          : new ZalmeNo.Internal.Proto.Cylarel.PPilotPing()
          {
            Time = request.RequestRocket.GamePing.Time,
          };

        // Each helper returns null for a missing action, so only the bet, cancel or take the
        // caller filled in reaches the message.
        converted.Pilot.Bet = ConvertBet(request.RequestRocket.PlaceBet);
        converted.Pilot.UnBet = ConvertCancelBet(request.RequestRocket.CancelBet);
        converted.Pilot.Take = ConvertTakeBet(request.RequestRocket.TakeBet);

        // Asking for game info sets both an empty PPilotInfo message and the GameInfo flag below;
        // when it is not asked for, Info stays null.
        converted.Pilot.Info = (request.RequestRocket.RequestGameInfo == true) ? new ZalmeNo.Internal.Proto.Cylarel.PPilotInfo() : null;

        // A negative neighbour count would wrap to a large uint in an unchecked context.
        converted.Pilot.NeighborsCount = (uint)request.RequestRocket.RequestNeighborsCount;
        converted.Pilot.StateInfo = request.RequestRocket.RequestState;
        converted.Pilot.GameInfo = request.RequestRocket.RequestGameInfo;
        converted.Pilot.JackpotsInfo = request.RequestRocket.RequestJackpotsInfo;
        converted.Pilot.PlayersInfo = request.RequestRocket.RequestPlayersInfo;
        converted.Pilot.CurrentBetsInfo = request.RequestRocket.RequestCurrentBets;
        converted.Pilot.HistoryInfo = request.RequestRocket.RequestHistoryInfo;
      }
      return converted;
    }

    /// <summary>
    /// Answers without a pilot section are returned exactly as the base conversion made them.
    /// </summary>
    public override SolreTec.Common.Internal.Middleware.MwResponse ToResponse(ZalmeNo.Internal.Proto.Cylarel.PClientResponse response)
    {
      var converted = base.ToResponse(response);
      if (response.Pilot == null)
      {
        return converted;
      }

      // Absent nested sections become null through the helpers, and CurrentBets is null when the
      // answer has no current-bets section; History and the bots list are copied into new arrays,
      // one entry per element.
      var rocketResponse = new SolreTec.Common.Internal.Middleware.MwRocketResponse()
      {
        GameModule = ZalmeNo.Internal.Proto.Cylarel.PModule.PGamesPilot,
        GameInfo = ConvertInfo(response.Pilot.Info),
        GameState = ConvertState(response.Pilot.State),
        GameStatus = ConvertResponseStatus(response.Pilot.Status),
        GameStatusDescription = response.Pilot.StatusDescription,
        Jackpots = response.Pilot.Jackpots,

        CurrentBets = response.Pilot.CurrentBets?.Bets.Select(ConvertBet).ToArray(),
        CanceledBet = ConvertCancelBet(response.Pilot.UnBet),

        Bet = ConvertBet(response.Pilot.Bet),

        TakenBet = ConvertTakeBet(response.Pilot.Take),
        History = response.Pilot.History.Select(h => h).ToArray(),

        RoundBets = response.Pilot.Bots.Select(ConvertRoundBet).ToArray(),

        Ping = response.Pilot.Ping == null ? null
         : new ZalmeNo.Internal.Proto.Cylarel.PPing()
         {
           Time = response.Pilot.Ping.Time,
         },
      };

      // Freestyle timing is read from the Football section of the answer, not from the pilot
      // section. It is attached only when a game state was converted too, with FinalKf narrowed to
      // long.
      var freestyle = response.Football?.State?.Freestyle;
      if (rocketResponse.GameState != null && freestyle != null)
      {
        rocketResponse.GameState.Freestyle = new SolreTec.Common.Internal.Middleware.MwFreestyle()
        {
          StartTime = freestyle.StartTime,
          CurrentTime = freestyle.CurrentTime,
          EndTime = freestyle.EndTime,
          FreestyleFinalValue = (long)freestyle.FinalKf,
        };
      }

      // The ??= operator keeps any game event the base conversion already set, so the pilot event
      // is converted only when GameEvent is still null.
      converted.GameEvent ??= ConvertEvent(response.Pilot.Event, response.Token);
      converted.ResponseRocket = rocketResponse;
      return converted;
    }

    // The game's own event as the client's game event; a global jackpot is won by the token the answer is for.
    private ZalmeNo.Internal.Proto.Cylarel.PGameEvent ConvertEvent(ZalmeNo.Internal.Proto.Cylarel.PPilotEvent e, Google.Protobuf.ByteString token)
    {
      if (e == null) return null;

      var jp = e.JackpotEvent;
      // The lifted comparison yields false when the jackpot event or its Jackpot is null, so
      // global is true only for a present jackpot typed Global.
      var global = jp?.Jackpot?.JpType == ZalmeNo.Internal.Proto.Cylarel.PEventJackpotType.Global;
      // With a jackpot event present, exactly one of Jackpot and GlobalJackpot is filled. For
      // example, a Global type fills GlobalJackpot with the token and leaves Jackpot null, while
      // any other type fills Jackpot. Without a jackpot event, both are null.
      return new ZalmeNo.Internal.Proto.Cylarel.PGameEvent()
      {
        Balance = e.BalanceEvent == null ? null
          : new ZalmeNo.Internal.Proto.Cylarel.PGameEventBalance() { Place = e.BalanceEvent.Place, Amount = e.BalanceEvent.Amount },
        Jackpot = jp == null || global ? null
          : new ZalmeNo.Internal.Proto.Cylarel.PGameEventJackpot() { Jackpot = jp.Jackpot, Amount = jp.Amount, Place = jp.Place },
        GlobalJackpot = !global ? null
          : new ZalmeNo.Internal.Proto.Cylarel.PGameEventGlobalJackpot() { Jackpot = jp.Jackpot, Amount = jp.Amount, Place = jp.Place, Token = token },
        FinalBonus = e.FinalBonus == null ? null
          : new ZalmeNo.Internal.Proto.Cylarel.PGameEventFinalBonus() { Place = e.FinalBonus.Place, Amount = e.FinalBonus.Amount },
        Restart = e.Restart == null ? null : new ZalmeNo.Internal.Proto.Cylarel.PGameEventRestart() { Ok = e.Restart.Ok },
      };
    }

    /// <summary>
    /// This is the response direction. It copies Id, Place, Tick, StateKf and Value, narrowing each
    /// unsigned field to a signed one.
    /// </summary>
    private SolreTec.Common.Internal.Middleware.MwTakeBet ConvertTakeBet(ZalmeNo.Internal.Proto.Cylarel.PPilotTake take)
    {
      if (take == null) return null;

      return new SolreTec.Common.Internal.Middleware.MwTakeBet()
      {
        BetId = (long)take.Id,
        Place = (int)take.Place,
        Tick = (long)take.Tick,
        StateKf = (long)take.StateKf,
        Value = (long)take.Value,
      };
    }
    /// <summary>
    /// This is the request direction. The client's ClientKf becomes the proto's Kf, alongside
    /// BetId, Place, Tick, StateKf and Value.
    /// </summary>
    private ZalmeNo.Internal.Proto.Cylarel.PPilotTake ConvertTakeBet(SolreTec.Common.Internal.Middleware.MwTakeBet take)
    {
      if (take == null) return null;

      return new ZalmeNo.Internal.Proto.Cylarel.PPilotTake()
      {
        Id = (ulong)take.BetId,
        Place = (uint)take.Place,
        Tick = (ulong)take.Tick,
        Kf = (ulong)take.ClientKf,
        StateKf = (ulong)take.StateKf,
        Value = (ulong)take.Value,
      };
    }

    /// <summary>
    /// The two ConvertCancelBet overloads mirror each other, carrying only the bet id and the
    /// place.
    /// </summary>
    private SolreTec.Common.Internal.Middleware.MwCancelBet ConvertCancelBet(ZalmeNo.Internal.Proto.Cylarel.PPilotUnBet cancelBet)
    {
      if (cancelBet == null) return null;

      return new SolreTec.Common.Internal.Middleware.MwCancelBet()
      {
        BetId = (long)cancelBet.Id,
        Place = (int)cancelBet.Place,
      };
    }
    private ZalmeNo.Internal.Proto.Cylarel.PPilotUnBet ConvertCancelBet(SolreTec.Common.Internal.Middleware.MwCancelBet cancelBet)
    {
      if (cancelBet == null) return null;

      return new ZalmeNo.Internal.Proto.Cylarel.PPilotUnBet()
      {
        Id = (ulong)cancelBet.BetId,
        Place = (uint)cancelBet.Place,
      };
    }

    /// <summary>
    /// Each known pilot status maps to its middleware counterpart; any other value falls through to
    /// Unspecified instead of throwing.
    /// </summary>
    private SolreTec.Common.Internal.Middleware.MwResponseGameStatus ConvertResponseStatus(ZalmeNo.Internal.Proto.Cylarel.PPilotStatus status)
    {
      switch (status)
      {
        case Ok: return SolreTec.Common.Internal.Middleware.MwResponseGameStatus.Ok;
        case Error: return SolreTec.Common.Internal.Middleware.MwResponseGameStatus.Error;
        case InsufficientBalance: return SolreTec.Common.Internal.Middleware.MwResponseGameStatus.ErrorInsufficientBalance;
        case MoreOneBet: return SolreTec.Common.Internal.Middleware.MwResponseGameStatus.ErrorMoreOneBet;
        case WrongState: return SolreTec.Common.Internal.Middleware.MwResponseGameStatus.ErrorWrongState;
        case WrongBetState: return SolreTec.Common.Internal.Middleware.MwResponseGameStatus.ErrorWrongBetState;
        case StateNotReady: return SolreTec.Common.Internal.Middleware.MwResponseGameStatus.ErrorStateNotReady;
        case AuthError: return SolreTec.Common.Internal.Middleware.MwResponseGameStatus.ErrorAuth;
      }
      return SolreTec.Common.Internal.Middleware.MwResponseGameStatus.Unspecified;
    }

    /// <summary>
    /// Repeated bet, message and flag lists become a new array and new lists, and each bet and
    /// DefaultBet is narrowed to int.
    /// </summary>
    private SolreTec.Common.Internal.Middleware.MwGameInfo ConvertInfo(ZalmeNo.Internal.Proto.Cylarel.PPilotInfo i)
    {
      if (i == null) return null;

      var info = new SolreTec.Common.Internal.Middleware.MwGameInfo()
      {
        AvailableBets = i.Bets.Select(b => (int)b).ToArray(),
        ValueFormat = i.ValueFormat,
        Messages = i.Message.ToList(),
        StateName = i.StateName,
        Language = i.Language,
        LogoUrl = i.LogoUrl,
        DisableLogo = i.DisableLogo,
        ShowDisclaimer = i.ShowDisclaimer,
        BannerUrl = i.BannerUrl,
        Referrer = (long)i.Referrer,
        Flags = i.Flags.ToList(),

        IsLightBlockHomePlay = i.IsLightBlockHomePlay,
        IsHardBlockHomePlay = i.IsHardBlockHomePlay,
        DefaultBet = (int)i.DefaultBet,
      };

      // Background, RocketSkin and RocketElements map to BackgroundSkin, MainSkin and
      // SkinElements.
      info.Skin = (i.CustomSkin != null) ? new SolreTec.Common.Internal.Middleware.MwGameSkin()
      {
        BackgroundSkin = i.CustomSkin.Background,
        MainSkin = i.CustomSkin.RocketSkin,
        SkinElements = i.CustomSkin.RocketElements.ToArray(),
      }
      : null;

      return info;
    }

    /// <summary>
    /// The proto's Value becomes KfValue and Name becomes StateName; Freestyle is left for
    /// ToResponse to attach.
    /// </summary>
    private SolreTec.Common.Internal.Middleware.MwGameState ConvertState(ZalmeNo.Internal.Proto.Cylarel.PPilotState state)
    {
      if (state == null) return null;

      var s = new SolreTec.Common.Internal.Middleware.MwGameState()
      {
        Status = state.GameState,
        Id = (long)state.Id,
        Tick = (long)state.Tick,
        KfValue = (long)state.Value,
        TickInterval = (long)state.TickInterval,

        StartTime = state.StartTime,
        CurrentTime = state.CurrentTime,
        EndTime = state.EndTime,
        UniqueId = (long)state.UniqueId,
        IsTurbo = state.IsTurbo,

        StateName = state.Name,
      };

      return s;
    }

    /// <summary>
    /// This is the response-side bet. It keeps IsLucky and translates Status through
    /// ConvertBetStatus, and as a Select method group it turns a null list element into a null
    /// entry.
    /// </summary>
    private SolreTec.Common.Internal.Middleware.MwBet ConvertBet(ZalmeNo.Internal.Proto.Cylarel.PPilotBet b)
    {
      if (b == null) return null;
      return new SolreTec.Common.Internal.Middleware.MwBet()
      {
        Place = (int)b.Place,
        Bet = (long)b.Bet,
        BetId = (long)b.Id,
        Win = (long)b.Win,
        Kf = (long)b.Kf,
        StateId = (long)b.StateId,
        IsLucky = b.IsLucky,
        Status = ConvertBetStatus(b.Status),
      };
    }
    /// <summary>
    /// This is the request-side bet. It sends Place, Bet, BetId as Id, Win, Kf and StateId as
    /// unsigned values; IsLucky and Status are not part of the outgoing message.
    /// </summary>
    private ZalmeNo.Internal.Proto.Cylarel.PPilotBet ConvertBet(SolreTec.Common.Internal.Middleware.MwBet b)
    {
      if (b == null) return null;
      return new ZalmeNo.Internal.Proto.Cylarel.PPilotBet()
      {
        Place = (uint)b.Place,
        Bet = (ulong)b.Bet,
        Id = (ulong)b.BetId,
        Win = (ulong)b.Win,
        Kf = (ulong)b.Kf,
        StateId = (ulong)b.StateId,
      };
    }

    private SolreTec.Common.Internal.Middleware.MwBetStatus ConvertBetStatus(ZalmeNo.Internal.Proto.Cylarel.PPilotBetStatus betStatus)
    {
      switch (betStatus)
      {
        case ZalmeNo.Internal.Proto.Cylarel.PPilotBetStatus.Accept: return SolreTec.Common.Internal.Middleware.MwBetStatus.Accept;
        case ZalmeNo.Internal.Proto.Cylarel.PPilotBetStatus.Cancel: return SolreTec.Common.Internal.Middleware.MwBetStatus.Cancel;
        case ZalmeNo.Internal.Proto.Cylarel.PPilotBetStatus.Win: return SolreTec.Common.Internal.Middleware.MwBetStatus.Win;
        case ZalmeNo.Internal.Proto.Cylarel.PPilotBetStatus.Lose: return SolreTec.Common.Internal.Middleware.MwBetStatus.Lose;
      }
      return SolreTec.Common.Internal.Middleware.MwBetStatus.Unspecified;
    }

    /// <summary>
    /// This helper has no null check, so a null element in the pilot Bots list would throw here.
    /// The bot's Id is stored as DeviceId.
    /// </summary>
    private SolreTec.Common.Internal.Middleware.MwRoundBet ConvertRoundBet(ZalmeNo.Internal.Proto.Cylarel.PPilotBot bot)
    {
      return new SolreTec.Common.Internal.Middleware.MwRoundBet()
      {
        Place = (int)bot.Place,
        DeviceId = bot.Id,
        Bet = (long)bot.Bet,
        Win = (long)bot.Win,
        Kf = (long)bot.Kf,
        Round = (long)bot.Round,
        CreatedTime = bot.CreatedAt,
        WinTime = bot.WinAt,

        IsPlayer = bot.IsPlayer,
        ClientId = bot.ClientId,
      };
    }
  }
}
