/*
 * Gathers the fields the converters turn into one client request. RequestRocket, RequestFruitSlot
 * and RequestDouble carry game-specific parts, and the rocket converter fills its pilot section
 * only when RequestRocket is set.
 */
using Google.Protobuf;
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common.Internal.Middleware
{
  /// <summary>
  /// Внутреннее представление запроса отправляемого на middleware
  /// </summary>
  public class MwRequest
  {
    public bool RequestGiftsInfo;

    public ByteString Trx;
    public ByteString Token;
    public int PlaceId;

    public PConnection Connection;
    public PAuth Auth;
    public PModule Module;
    public PPlayersCount PlayersCount;
    public PPing Ping;
    public PMobileOTP MobileOtp;
    public PDeviceNames Names;
    public PConnectionReport ConnectionReport;
    public long Referrer;
    public bool SkipFormats;

    public MwRocketRequest RequestRocket;
    public PInstantFruitSlotGameRequest RequestFruitSlot;
    public PDoubleGameRequest RequestDouble;
  }
}
