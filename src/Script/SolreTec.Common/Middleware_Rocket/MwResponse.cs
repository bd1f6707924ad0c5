/*
 * Collects a converted server answer, with shared session, balance and device data at the top
 * level. The rocket converter fills ResponseRocket only when the answer has a pilot section, and
 * sets GameEvent from it only if the base conversion left that field null.
 */
using Google.Protobuf.Collections;
using ZalmeNo.Internal.Proto.Cylarel;
using Google.Protobuf;

namespace SolreTec.Common.Internal.Middleware
{
  /// <summary>
  /// Внутреннее представление ответа от middleware
  /// </summary>
  public class MwResponse
  {
    public int[] Gifts;
    public bool IsExpired;

    public ByteString Trx;
    public ByteString Token;
    public ulong DeviceId;
    public PStatus Status;
    public string StatusDescription;
    public PPing Ping;
    public PConnection Connection;
    public PDevice Device;
    public PGameEvent GameEvent;
    public RepeatedField<PBalance> Balances;
    public PDeviceNames DeviceNames;
    public string Currency;
    public long PlaceId;

    public PModule GameModule;

    public MwRocketResponse ResponseRocket;
    public PInstantFruitSlotGameResponse ResponseFruit;
    public PDoubleGameResponse ResponseDouble;
  }
}
